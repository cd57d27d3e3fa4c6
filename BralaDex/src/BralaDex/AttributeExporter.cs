/*
 * Exports text from a batch of drawings, opened through a COM application, into a WordWriter
 * document, an ExcelWriter workbook or a UTF-8 text file, and later writes edited text from that
 * file back into the same drawings. ExportListItems writes one row for each attribute, field,
 * cell, rectangle name and block attribute that passes its filters, keyed by list position, layout
 * position and entity index. It also writes a list file holding the output path followed by every
 * drawing path. ImportFileLines reads that list file, opens the output it names and uses each
 * row's key to find the entity to overwrite or copy. The filter helpers IsSelectedItem,
 * FindNodeByName and CheckAttributeMatch share three static lookup caches, and EncodeTags and
 * RestoreTags swap tag markup for a placeholder on export and put it back on import.
 */
using log4net;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UpgradeHelpers.Gui;
using UpgradeHelpers.Helpers;

namespace BralaDex
{
	internal static class AttributeExporter
	{
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Per-drawing lookup caches: block-name match results, layer-list selection results and
		/// layer entries by name. The export loop clears all three before each drawing, because
		/// the cached answers only hold for the drawing they were built from.
		/// </summary>
		private static CollectionKeyValue blockMatchStore = null;
		private static CollectionKeyValue layerSelectionStore = null;
		private static CollectionKeyValue layerEntryStore = null;

		/// <summary>
		/// Each getter creates its store on first use, so calling a Set method with null only
		/// resets that store: the next Get returns a fresh empty one. The Set methods replace the
		/// store that every helper in this class reads from.
		/// </summary>
		internal static CollectionKeyValue GetBlockMatchStore()
		{
			if (blockMatchStore == null)
			{
				blockMatchStore = new CollectionKeyValue();
			}
			return blockMatchStore;
		}

		internal static void SetBlockMatchStore(CollectionKeyValue store)
		{
			blockMatchStore = store;
		}

		internal static CollectionKeyValue GetLayerSelectionStore()
		{
			if (layerSelectionStore == null)
			{
				layerSelectionStore = new CollectionKeyValue();
			}
			return layerSelectionStore;
		}

		internal static void SetLayerSelectionStore(CollectionKeyValue store)
		{
			layerSelectionStore = store;
		}

		internal static CollectionKeyValue GetLayerEntryStore()
		{
			if (layerEntryStore == null)
			{
				layerEntryStore = new CollectionKeyValue();
			}
			return layerEntryStore;
		}

		internal static void SetLayerEntryStore(CollectionKeyValue store)
		{
			layerEntryStore = store;
		}

		/// <summary>
		/// Runs the whole export and returns false on every path, including a successful run, so
		/// the result can't signal success. outputFormat 1 writes through WordWriter, 0 through
		/// ExcelWriter and any other value to a text file; ImportFileLines uses the same numbers 1
		/// and 0 for its source kinds. Each of the four filter list boxes may be null, which turns
		/// all of its switches on. sourceLanguageBox and targetLanguageBox are only read by the
		/// validation below.
		/// </summary>
		internal static bool ExportListItems(ListBox fileList, TextBox folderBox, ComboBox sourceLanguageBox, ComboBox targetLanguageBox, ProgressBar progressBar, CheckBox languageCheck, Label statusLabel, int outputFormat, ListBox spaceList, ListBox layerStateList, ListBox entityList, ListBox layerList)
		{
			string line;
			string timestamp;
			int entityIndex = 0;
			IItemValue container = null;
			bool skip = false;
			string prefix = "";
			AttributeEntry attributeEntry = null;
			int layoutIndex = 0;
			WordWriter wordWriter = null;
			ExcelWriter excelWriter = null;
			int fileIndex;
			CellEntry cellEntry = null;
			RectEntry rectEntry = null;
			ComEntry layerEntry = null;
			FieldEntry fieldEntry = null;
			AcadApplication acad;
			AutoCAD.AcadAttributeReference attributeRef;
			StreamWriter textWriter = null;
			ComResponse document = null;
			string extension = "";
			string folder;
			OrderedDictionary exclusions = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
			string itemName = "";
			int minLength = 0;
			bool errorShown;
			ObjectNode blockNode = null;
			StreamWriter listWriter;
			int attributeIndex;
			CheckState checkState = CheckState.Unchecked;
			bool includeRects;
			bool includeFields;
			bool includeAttributes;
			bool includeBlocks;
			bool includeHeader;
			bool includeFooter;
			bool includeOther;
			bool includeAllBlocks;
			bool includeActiveLayers;
			bool includeUnlockedLayers;

			// The extension comes from the format number before any input is checked; the text
			// branch later builds its path with the text-format resource string directly.
			if (outputFormat == 1)
			{
				extension = Resources2.GetString(828659713);
			}
			else if (outputFormat == 0)
			{
				extension = Resources2.GetString(828659725);
			}
			else
			{
				extension = Resources2.GetString(828659737);
			}
			// Positions 0 to 3 of entityList switch RectEntry, FieldEntry, AttributeEntry and
			// block entities. CellEntry has no switch of its own and is gated by includeFields
			// further down.
			if (entityList != null)
			{
				includeRects = ListBoxHelper.GetSelected(entityList, 0);
				includeFields = ListBoxHelper.GetSelected(entityList, 1);
				includeAttributes = ListBoxHelper.GetSelected(entityList, 2);
				includeBlocks = ListBoxHelper.GetSelected(entityList, 3);
			}
			else
			{
				includeRects = true;
				includeFields = true;
				includeAttributes = true;
				includeBlocks = true;
			}
			// spaceList positions 0 to 2 gate containers that are IIndexProvider, IIndexReader or
			// neither. Position 3 set means the block-name filter is bypassed, so
			// CheckAttributeMatch is never called.
			if (spaceList != null)
			{
				includeHeader = ListBoxHelper.GetSelected(spaceList, 0);
				includeFooter = ListBoxHelper.GetSelected(spaceList, 1);
				includeOther = ListBoxHelper.GetSelected(spaceList, 2);
				includeAllBlocks = ListBoxHelper.GetSelected(spaceList, 3);
			}
			else
			{
				includeHeader = true;
				includeFooter = true;
				includeOther = true;
				includeAllBlocks = true;
			}
			// Position 0 keeps entities on active layers and position 1 keeps those on unlocked
			// layers. With layerStateList null both are kept, and the active and locked tests are
			// not run at all.
			if (layerStateList != null)
			{
				includeActiveLayers = ListBoxHelper.GetSelected(layerStateList, 0);
				includeUnlockedLayers = ListBoxHelper.GetSelected(layerStateList, 1);
			}
			else
			{
				includeActiveLayers = true;
				includeUnlockedLayers = true;
			}
			minLength = 0;
			// All input checks happen before the COM application is created, so each early return
			// leaves nothing open to clean up.
			if (fileList.Items.Count == 0)
			{
				MessageBox.Show(Resources2.GetString(828659748), Resources2.GetString(828657249), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			folder = folderBox.Text;
			if (folder.Trim() == "")
			{
				MessageBox.Show(Resources2.GetString(828659774), Resources2.GetString(828657295), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			if (languageCheck.CheckState == CheckState.Checked)
			{
				if (sourceLanguageBox.Text == "" || targetLanguageBox.Text == "")
				{
					MessageBox.Show(Resources2.GetString(828653615), Resources2.GetString(828657295), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}
			}
			statusLabel.Text = Resources2.GetString(828659807);
			// DoEvents lets the status label repaint during the long run; it also lets the form
			// handle other input while the export is still in progress.
			Application.DoEvents();
			acad = null;
			try
			{
				// The application type comes from a CLSID held in resources. acad stays null until
				// creation succeeds, and the finally block relies on that to quit only an
				// application that exists.
				acad = (AcadApplication)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid(Resources2.GetString(828654323))));
				// The current time as text with eleven resource strings removed from it. The
				// result goes into the names of both the output file and the list file, so the two
				// files of one run share the same stamp.
				timestamp = DateTimeHelper.ToString(DateTime.Now);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659838), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659846), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828653847), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659854), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659862), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659870), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659878), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659886), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659894), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659902), "", 1, -1, CompareMethod.Binary);
				timestamp = StringsHelper.Replace(timestamp, Resources2.GetString(828659910), "", 1, -1, CompareMethod.Binary);
				statusLabel.Text = Resources2.GetString(828659918);
				Application.DoEvents();
				if (outputFormat == 1)
				{
					wordWriter = new WordWriter();
					wordWriter.CreateDocument(folder + Resources2.GetString(828653847) + timestamp + Resources2.GetString(828659862) + extension);
				}
				else if (outputFormat == 0)
				{
					excelWriter = new ExcelWriter();
					excelWriter.CreateFile(folder + Resources2.GetString(828653847) + timestamp + Resources2.GetString(828659862) + extension);
				}
				else
				{
					// The text file is opened for append, so a file that already has this name is
					// extended rather than replaced.
					textWriter = new StreamWriter(folder + Resources2.GetString(828653847) + timestamp + Resources2.GetString(828659737), true, Encoding.UTF8);
				}
				statusLabel.Text = Resources2.GetString(828659948);
				Application.DoEvents();
				// Loads the minimum length and exclusion prefixes that filter every exported text.
				// When the settings file is missing, minLength stays 0 and exclusions stays empty.
				LoadExportSettings(ref checkState, ref minLength, exclusions);
				line = "";
				statusLabel.Text = Resources2.GetString(828660499);
				Application.DoEvents();
				// The list file is the import's input: its first line is the output path and each
				// following line is one drawing path in list order. The drawing with fileIndex n
				// is therefore on line n + 2.
				listWriter = new StreamWriter(folder + Resources2.GetString(828653847) + timestamp + Resources2.GetString(828660535), true, Encoding.UTF8);
				listWriter.WriteLine(folder + Resources2.GetString(828653847) + timestamp + Resources2.GetString(828659862) + extension);
				progressBar.Value = 0;
				progressBar.Maximum = fileList.Items.Count;
				statusLabel.Text = Resources2.GetString(828660546);
				Application.DoEvents();
				int lastListItem = fileList.Items.Count - 1;
				for (int listIndex = 0; listIndex <= lastListItem; listIndex++)
				{
					progressBar.Value = progressBar.Value + 1;
					Application.DoEvents();
					// The text shown in the list is used as the drawing path, both here and when
					// the document is opened below.
					itemName = ListControl_Extenders.GetListItem(fileList, listIndex);
					listWriter.WriteLine(itemName);
				}
				listWriter.Close();
				progressBar.Value = 0;
				progressBar.Maximum = fileList.Items.Count;
				// errorShown is reset once for the whole run, so after the first exception in any
				// drawing, later errors are only logged.
				errorShown = false;
				int lastFile = fileList.Items.Count - 1;
				attributeRef = null;
				// fileIndex is the position in the list and is written as the first field of every
				// row. The import matches rows by a counter that advances for every listed drawing,
				// so a missing file skips only its own rows.
				for (fileIndex = 0; fileIndex <= lastFile; fileIndex++)
				{
					progressBar.Value = progressBar.Value + 1;
					Application.DoEvents();
					itemName = ListControl_Extenders.GetListItem(fileList, fileIndex);
					statusLabel.Text = Resources2.GetString(828660584) + itemName;
					Application.DoEvents();
					// Waits before and after each drawing is opened. On the machine whose name
					// equals a resource string, each wait is extended by a further
					// PumpMessagesFor(15000).
					WaitHelper.PumpMessagesFor(5000);
					if (Environment.MachineName == Resources2.GetString(828654878))
					{
						WaitHelper.PumpMessagesFor(15000);
					}
					// Opens the drawing by its listed path through the application's Documents
					// collection. The export only reads from it and refreshes it at the end; no
					// save is called.
					document = ((ICellCollection)((ComWrapper)acad).Documents).GetCell(itemName, Type.Missing, Type.Missing);
					line = "";
					GetBlockMatchStore().Clear();
					GetLayerSelectionStore().Clear();
					GetLayerEntryStore().Clear();
					WaitHelper.PumpMessagesFor(5000);
					if (Environment.MachineName == Resources2.GetString(828654878))
					{
						WaitHelper.PumpMessagesFor(15000);
					}
					// Each Sidebar item is a container of entities. layoutIndex is its position
					// and goes into every row key, so the import finds the same container through
					// Sidebar.Item(layoutIndex).
					int lastLayout = ((IReportContainer)document).Sidebar.Count - 1;
					for (layoutIndex = 0; layoutIndex <= lastLayout; layoutIndex++)
					{
						container = ((IReportContainer)document).Sidebar.Item(layoutIndex);
						try
						{
							skip = false;
							// IIndexProvider is tested first, so a container that is both
							// IIndexProvider and IIndexReader follows only the includeHeader
							// switch. A skipped container still reaches the Err check below.
							if (container is IIndexProvider && !includeHeader)
							{
								skip = true;
							}
							else if (container is IIndexReader && !includeFooter)
							{
								skip = true;
							}
							else if (!(container is IIndexReader) && !(container is IIndexProvider) && !includeOther)
							{
								skip = true;
							}
							if (!skip)
							{
								int lastEntity = ((ElementFactory)container).Count - 1;
								for (entityIndex = 0; entityIndex <= lastEntity; entityIndex++)
								{
									try
									{
										Application.DoEvents();
										Log.Info(((IPropertyBag)container.Lookup(entityIndex)).ObjectName);
										Console.WriteLine(((IPropertyBag)container.Lookup(entityIndex)).ObjectName);
										skip = false;
										// Entities whose object name equals the block resource
										// string skip the layer tests here. Their attributes are
										// tested one by one further down, each on its own layer.
										if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName != Resources2.GetString(828660615))
										{
											skip = false;
											if (layerStateList != null)
											{
												// If FindNodeByName can't resolve the layer name it
												// returns null. Reading IsActive on that null throws
												// into the per-entity catch, and the entity is
												// dropped.
												layerEntry = FindNodeByName(document, container.Lookup(entityIndex).Layer);
												if (((IStatusInfo)layerEntry).IsActive && !includeActiveLayers)
												{
													skip = true;
												}
												if (!layerEntry.IsLocked && !includeUnlockedLayers)
												{
													skip = true;
												}
											}
											// The entity's own layer entry is looked up here, so
											// this filter also holds when layerStateList is null.
											if (layerList != null)
											{
												if (layerList.Items.Count > 0)
												{
													if (!IsSelectedItem(layerList, ((IStatusInfo)FindNodeByName(document, container.Lookup(entityIndex).Layer)).Status))
													{
														skip = true;
													}
												}
											}
										}
										if (!skip)
										{
											skip = false;
											// The block-name filter applies only to containers
											// that are neither IIndexProvider nor IIndexReader. It
											// tests the container's Name, not the entity's, so all
											// entities of one such container pass or fail
											// together.
											if (!(container is IIndexProvider) && !(container is IIndexReader))
											{
												if (!includeAllBlocks)
												{
													string blockName = ((ElementFactory)container).Name;
													if (!CheckAttributeMatch(document, ref blockName))
													{
														skip = true;
													}
												}
											}
										}
										if (!skip)
										{
											if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660640) & includeAttributes)
											{
												attributeEntry = (AttributeEntry)container.Lookup(entityIndex);
												Log.Info(((TextItem)attributeEntry).TextString);
												Console.WriteLine(((TextItem)attributeEntry).TextString);
												// A text is exported only when it is not numeric, is
												// longer than minLength and starts with none of the
												// exclusion prefixes. With minLength 2, "AB" is
												// dropped, "ABC" is kept and "123" is dropped as
												// numeric. Each branch below applies the same test.
												if (!skip && (!Information.IsNumeric(((TextItem)attributeEntry).TextString) && Strings.Len(((TextItem)attributeEntry).TextString) > minLength))
												{
													if (!PathUtils.StartsWithAnyValue(exclusions, ((TextItem)attributeEntry).TextString))
													{
														// Row key for an attribute entry: file, layout,
														// entity, prompt and tag, each followed by the
														// separator. Import reads the translated text from
														// field 5, and fields 3 and 4 when it adds a copy.
														prefix = Conversion.Str(fileIndex) + Resources2.GetString(828660670) + Conversion.Str(layoutIndex) + Resources2.GetString(828660670) + Conversion.Str(entityIndex) + Resources2.GetString(828660670) + ((TextItem)attributeEntry).PromptString + Resources2.GetString(828660670) + ((TextItem)attributeEntry).TagString + Resources2.GetString(828660670);
														line = prefix + ((TextItem)attributeEntry).TextString;
														// The formats differ. WordWriter gets the whole line
														// with one resource string swapped for a replacement
														// string. ExcelWriter gets the key and the text as
														// two cells, with a different string swapped only in
														// the text. The text file gets the line unchanged.
														// On import, field 3 turns the replacement string
														// back according to the source kind.
														if (outputFormat == 1)
														{
															line = StringsHelper.Replace(line, Resources2.GetString(828659862), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
															// While ProcessingState reports processing, a marker
															// string is appended to each exported text. The
															// import appends its own marker in the same state.
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															// EncodeTags runs after the key is attached, so in
															// the WordWriter and text formats, tag markup inside
															// the key, such as in a prompt or tag, is encoded as
															// well.
															line = EncodeTags(line);
															wordWriter.AddParagraph(line + Environment.NewLine);
														}
														else if (outputFormat == 0)
														{
															line = StringsHelper.Replace(((TextItem)attributeEntry).TextString, Resources2.GetString(828660719), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															excelWriter.AppendRow(new string[] { prefix, line });
														}
														else
														{
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															textWriter.WriteLine(line);
														}
													}
												}
											}
											else if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660727) & includeFields)
											{
												fieldEntry = (FieldEntry)container.Lookup(entityIndex);
												Log.Info(((IDisplayName)fieldEntry).Caption);
												Console.WriteLine(((IDisplayName)fieldEntry).Caption);
												if (!skip && (!Information.IsNumeric(((IDisplayName)fieldEntry).Caption) && Strings.Len(((IDisplayName)fieldEntry).Caption) > minLength))
												{
													if (!PathUtils.StartsWithAnyValue(exclusions, ((IDisplayName)fieldEntry).Caption))
													{
														// Field, cell and rectangle keys hold only the file,
														// layout and entity indices before the text, so the
														// import reads their text from field 3.
														prefix = Conversion.Str(fileIndex) + Resources2.GetString(828660670) + Conversion.Str(layoutIndex) + Resources2.GetString(828660670) + Conversion.Str(entityIndex) + Resources2.GetString(828660670);
														line = prefix + ((IDisplayName)fieldEntry).Caption;
														if (outputFormat == 1)
														{
															line = StringsHelper.Replace(line, Resources2.GetString(828659862), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															wordWriter.AddParagraph(line + Environment.NewLine);
														}
														else if (outputFormat == 0)
														{
															line = StringsHelper.Replace(((IDisplayName)fieldEntry).Caption, Resources2.GetString(828660719), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															excelWriter.AppendRow(new string[] { prefix, line });
														}
														else
														{
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															textWriter.WriteLine(line);
														}
													}
												}
											}
											else if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660233) & includeFields)
											{
												// The cell's text is its Format string. On import,
												// replace mode writes it back to Format, and add
												// mode places a new cell next to this one.
												cellEntry = (CellEntry)container.Lookup(entityIndex);
												Log.Info(((IFormatOptions)cellEntry).Format);
												Console.WriteLine(((IFormatOptions)cellEntry).Format);
												if (!skip && (!Information.IsNumeric(((IFormatOptions)cellEntry).Format) && Strings.Len(((IFormatOptions)cellEntry).Format) > minLength))
												{
													if (!PathUtils.StartsWithAnyValue(exclusions, ((IFormatOptions)cellEntry).Format))
													{
														prefix = Conversion.Str(fileIndex) + Resources2.GetString(828660670) + Conversion.Str(layoutIndex) + Resources2.GetString(828660670) + Conversion.Str(entityIndex) + Resources2.GetString(828660670);
														line = prefix + ((IFormatOptions)cellEntry).Format;
														if (outputFormat == 1)
														{
															line = StringsHelper.Replace(line, Resources2.GetString(828659862), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															wordWriter.AddParagraph(line + Environment.NewLine);
														}
														else if (outputFormat == 0)
														{
															line = StringsHelper.Replace(((IFormatOptions)cellEntry).Format, Resources2.GetString(828660719), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															excelWriter.AppendRow(new string[] { prefix, line });
														}
														else
														{
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															textWriter.WriteLine(line);
														}
													}
												}
											}
											else if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660248) & includeRects)
											{
												rectEntry = (RectEntry)container.Lookup(entityIndex);
												Log.Info(((IShapeProperties)rectEntry).Name);
												Console.WriteLine(((IShapeProperties)rectEntry).Name);
												if (!skip && (!Information.IsNumeric(((IShapeProperties)rectEntry).Name) && Strings.Len(((IShapeProperties)rectEntry).Name) > minLength))
												{
													if (!PathUtils.StartsWithAnyValue(exclusions, ((IShapeProperties)rectEntry).Name))
													{
														prefix = Conversion.Str(fileIndex) + Resources2.GetString(828660670) + Conversion.Str(layoutIndex) + Resources2.GetString(828660670) + Conversion.Str(entityIndex) + Resources2.GetString(828660670);
														line = prefix + ((IShapeProperties)rectEntry).Name;
														if (outputFormat == 1)
														{
															line = StringsHelper.Replace(line, Resources2.GetString(828659862), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															wordWriter.AddParagraph(line + Environment.NewLine);
														}
														else if (outputFormat == 0)
														{
															line = StringsHelper.Replace(((IShapeProperties)rectEntry).Name, Resources2.GetString(828660719), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															excelWriter.AppendRow(new string[] { prefix, line });
														}
														else
														{
															if (ProcessingState.IsProcessing())
															{
																line += Resources2.GetString(828660692);
															}
															line = EncodeTags(line);
															textWriter.WriteLine(line);
														}
													}
												}
											}
											else if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660615) & includeBlocks)
											{
												blockNode = (ObjectNode)container.Lookup(entityIndex);
												// Attributes are read only from a block whose
												// IsReady is true; other blocks produce no rows.
												// attributeIndex starts at 1 and counts every
												// attribute, including those filtered out, so it
												// stays the attribute's position when the import
												// counts the same collection.
												if (((IRecordSource)blockNode).IsReady)
												{
													dynamic attributes = blockNode.ResolveValue();
													attributeIndex = 0;
													foreach (dynamic item in attributes)
													{
														attributeIndex++;
														attributeRef = item;
														skip = false;
														if (layerStateList != null)
														{
															// Each attribute is filtered on the layer named by
															// its Title, independently of the block's own layer.
															// skip is reset for each attribute, so a filtered
															// attribute does not hide the next one.
															layerEntry = FindNodeByName(document, attributeRef.Title);
															if (((IStatusInfo)layerEntry).IsActive && !includeActiveLayers)
															{
																skip = true;
															}
															if (!layerEntry.IsLocked && !includeUnlockedLayers)
															{
																skip = true;
															}
														}
														// The attribute's own layer entry is looked up, also
														// when layerStateList is null.
														if (layerList != null)
														{
															if (layerList.Items.Count > 0)
															{
																if (!IsSelectedItem(layerList, ((IStatusInfo)FindNodeByName(document, attributeRef.Title)).Status))
																{
																	skip = true;
																}
															}
														}
														if (!skip && (!Information.IsNumeric(((IDocumentOptions)attributeRef).Category) && Strings.Len(((IDocumentOptions)attributeRef).Category) > minLength))
														{
															if (!PathUtils.StartsWithAnyValue(exclusions, ((IDocumentOptions)attributeRef).Category))
															{
																// Block attribute key: file, layout, entity, 1-based
																// attribute index and Description. The text
																// therefore lands in field 5, and the import reads
																// the attribute index from field 3.
																prefix = Conversion.Str(fileIndex) + Resources2.GetString(828660670) + Conversion.Str(layoutIndex) + Resources2.GetString(828660670) + Conversion.Str(entityIndex) + Resources2.GetString(828660670) + Conversion.Str(attributeIndex) + Resources2.GetString(828660670) + ((IDocumentOptions)attributeRef).Description + Resources2.GetString(828660670);
																line = prefix + ((IDocumentOptions)attributeRef).Category;
																if (outputFormat == 1)
																{
																	line = StringsHelper.Replace(line, Resources2.GetString(828659862), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
																	if (ProcessingState.IsProcessing())
																	{
																		line += Resources2.GetString(828660692);
																	}
																	line = EncodeTags(line);
																	wordWriter.AddParagraph(line + Environment.NewLine);
																}
																else if (outputFormat == 0)
																{
																	line = StringsHelper.Replace(((IDocumentOptions)attributeRef).Category, Resources2.GetString(828660719), Resources2.GetString(828660683), 1, -1, CompareMethod.Binary);
																	if (ProcessingState.IsProcessing())
																	{
																		line += Resources2.GetString(828660692);
																	}
																	line = EncodeTags(line);
																	excelWriter.AppendRow(new string[] { prefix, line });
																}
																else
																{
																	if (ProcessingState.IsProcessing())
																	{
																		line += Resources2.GetString(828660692);
																	}
																	line = EncodeTags(line);
																	textWriter.WriteLine(line);
																}
															}
														}
													}
												}
											}
										}
									}
									catch (Exception ex)
									{
										Log.Error(ex);
										if (!errorShown)
										{
											MessageBox.Show(ex.Message);
										}
										errorShown = true;
									}
								}
							}
						}
						catch (Exception ex)
						{
							Log.Error(ex);
							if (!errorShown)
							{
								MessageBox.Show(ex.Message);
							}
							errorShown = true;
						}
						// After each container the Err object is checked; a non-zero number is
						// logged together with the layout and entity positions.
						if (Information.Err().Number != 0)
						{
							Log.Warn(Information.Err().Description + Resources2.GetString(828659870) + Information.Err().Source + Resources2.GetString(828659870));
							Log.Warn(Resources2.GetString(828660264) + Conversion.Str(layoutIndex) + Resources2.GetString(828660279) + Conversion.Str(entityIndex));
							NotUpgradedHelper.NotifyNotUpgradedElement(Resources2.GetString(828660295), new object[0]);
						}
					}
					((IReportContainer)document).Refresh(Type.Missing, Type.Missing);
				}
				statusLabel.Text = Resources2.GetString(828660323);
				Application.DoEvents();
				// The WordWriter and ExcelWriter outputs are saved and then opened; the text
				// writer is only closed.
				if (outputFormat == 1)
				{
					wordWriter.SaveDocument();
					wordWriter.OpenDocument();
				}
				else if (outputFormat == 0)
				{
					excelWriter.Save();
					excelWriter.OpenFile();
				}
				else
				{
					textWriter.Close();
				}
				// The null reset after Quit keeps the finally block from quitting a second time.
				// The application is quit once on success and is still quit when an exception
				// escapes.
				if (acad != null)
				{
					((ComWrapper)acad).Quit();
					acad = null;
				}
				MessageBox.Show(Resources2.GetString(828660359) + timestamp + Resources2.GetString(828659862) + extension + Resources2.GetString(828660376) + folder, Resources2.GetString(828660394), MessageBoxButtons.OK);
				progressBar.Value = 0;
				Application.DoEvents();
				statusLabel.Text = Resources2.GetString(828660435);
				Application.DoEvents();
			}
			finally
			{
				if (acad != null)
				{
					((ComWrapper)acad).Quit();
					acad = null;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the list file written by ExportListItems and writes the translated text back into
		/// each listed drawing. With replaceOption checked, existing text is overwritten. Otherwise
		/// attributes, cells and rectangles get a new copy offset by 4 on the second coordinate:
		/// below the original when placeBelowOption is checked, above it otherwise. The copy takes
		/// the original's colour when keepColorOption is checked and white otherwise. Returns false
		/// on every path.
		/// </summary>
		internal static bool ImportFileLines(TextBox listFileBox, Label statusLabel, RadioButton placeBelowOption, ProgressBar progressBar, RadioButton keepColorOption, RadioButton replaceOption)
		{
			string[] fields = null;
			string sourceFile = "";
			double[] point = new double[3];
			IItemValue container = null;
			CellEntry cellEntry = null;
			int sourceKind = 0;
			int entityIndex = 0;
			RectEntry rectEntry = null;
			AttributeEntry attributeEntry = null;
			string line = "";
			string drawingPath = "";
			StreamReader listReader;
			int fileIndex = 0;
			WordDocumentReader wordReader = null;
			ExcelReader excelReader = null;
			int lineCount = 0;
			CellEntry newCell = null;
			ComResponse document = null;
			int rowCount = 0;
			string listPath;
			FieldEntry fieldEntry = null;
			StreamReader textReader = null;
			RectEntry newRect = null;
			ObjectNode blockNode = null;
			AutoCAD.AcadAttributeReference attributeRef;
			int attributeIndex;
			int layoutIndex = 0;
			AcadApplication acad = null;
			int rowFileIndex = 0;
			AttributeEntry newAttribute = null;

			listPath = listFileBox.Text;
			// FileSystem.Dir returns an empty string when no file matches, so a missing list file
			// is rejected before the COM application is created.
			if (listPath.Trim() == "" || FileSystem.Dir(listPath, FileAttribute.Normal) == "")
			{
				MessageBox.Show(Resources2.GetString(828660450), Resources2.GetString(828657295), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			statusLabel.Text = Resources2.GetString(828660475);
			Application.DoEvents();
			listReader = null;
			try
			{
				acad = (AcadApplication)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid(Resources2.GetString(828654323))));
				statusLabel.Text = Resources2.GetString(828661033);
				Application.DoEvents();
				listReader = new StreamReader(listPath, Encoding.UTF8);
				fileIndex = 0;
				// The list's line count minus the header line is the number of drawings and
				// becomes the progress maximum. A list with one header line and three drawing
				// paths gives 3.
				while (listReader.ReadLine() != null)
				{
					lineCount++;
				}
				lineCount--;
				listReader.Close();
				listReader = new StreamReader(listPath, Encoding.UTF8);
				fileIndex = 0;
				// The first line is the exported file's path. Its last three or four characters,
				// lower-cased, choose the reader, using the same numbers as the export's
				// outputFormat.
				line = listReader.ReadLine();
				sourceFile = line;
				if (sourceFile.Substring(Math.Max(sourceFile.Length - 3, 0)).ToLower() == Resources2.GetString(828661064) || sourceFile.Substring(Math.Max(sourceFile.Length - 4, 0)).ToLower() == Resources2.GetString(828661074))
				{
					sourceKind = 1;
				}
				else if (sourceFile.Substring(Math.Max(sourceFile.Length - 3, 0)).ToLower() == Resources2.GetString(828661085) || sourceFile.Substring(Math.Max(sourceFile.Length - 4, 0)).ToLower() == Resources2.GetString(828661095))
				{
					sourceKind = 0;
				}
				else
				{
					sourceKind = 2;
				}
				if (sourceKind == 1)
				{
					wordReader = new WordDocumentReader();
					wordReader.OpenDocument(sourceFile);
				}
				else if (sourceKind == 0)
				{
					excelReader = new ExcelReader();
					excelReader.OpenWorkbook(sourceFile);
				}
				else
				{
					// A text source's path is rewritten by one string replacement before it is
					// opened. Its rowCount is counted only once, here, and is not recounted for
					// each drawing.
					sourceFile = StringsHelper.Replace(sourceFile, Resources2.GetString(828661106), Resources2.GetString(828659862), 1, -1, CompareMethod.Binary);
					rowCount = CountLines(sourceFile);
					textReader = new StreamReader(sourceFile, Encoding.UTF8);
				}
				fileIndex = 0;
				progressBar.Maximum = lineCount;
				progressBar.Value = 0;
			}
			catch (Exception ex)
			{
				Log.Error(ex);
				MessageBox.Show(ex.Message, Resources2.GetString(828661115), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				if (listReader != null)
				{
					listReader.Close();
				}
				return false;
			}
			if (Information.Err().Number != 0)
			{
				Log.Warn(Information.Err().Description + Resources2.GetString(828659870) + Information.Err().Number.ToString() + Resources2.GetString(828659870) + Information.Err().Source);
				MessageBox.Show(Information.Err().Description + Resources2.GetString(828659870) + Information.Err().Number.ToString() + Resources2.GetString(828659870) + Information.Err().Source, Resources2.GetString(828661115), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			string nextLine;
			// Each remaining list line is one drawing path, read in the order the export wrote
			// them, which keeps fileIndex aligned with the first field of the rows.
			while ((nextLine = listReader.ReadLine()) != null)
			{
				progressBar.Value = progressBar.Value + 1;
				Application.DoEvents();
				line = nextLine;
				drawingPath = line;
				statusLabel.Text = Resources2.GetString(828660584) + drawingPath;
				Application.DoEvents();
				WaitHelper.PumpMessagesFor(5000);
				if (Environment.MachineName == Resources2.GetString(828654878))
				{
					WaitHelper.PumpMessagesFor(15000);
				}
				// Missing drawings are reported and skipped. fileIndex still advances, so rows for
				// later drawings keep lining up with their list position.
				if (!File.Exists(drawingPath))
				{
					MessageBox.Show(Resources2.GetString(828661145) + drawingPath);
					fileIndex++;
				}
				else
				{
					// Before the drawing is opened, a copy is made under its path plus a resource
					// suffix. An existing copy is never replaced, so the copy from the first
					// import survives later ones.
					if (!File.Exists(drawingPath + Resources2.GetString(828661176)))
					{
						File.Copy(drawingPath, drawingPath + Resources2.GetString(828661176));
					}
					document = ((ICellCollection)((ComWrapper)acad).Documents).GetCell(drawingPath, Type.Missing, Type.Missing);
					WaitHelper.PumpMessagesFor(5000);
					if (Environment.MachineName == Resources2.GetString(828654878))
					{
						WaitHelper.PumpMessagesFor(15000);
					}
					// For WordWriter and ExcelWriter sources, rowCount is read again for each
					// drawing; for a text source the count from CountLines stays in force.
					if (sourceKind == 1)
					{
						rowCount = wordReader.GetParagraphCount();
					}
					else if (sourceKind == 0)
					{
						rowCount = excelReader.GetRowCount();
					}
					else
					{
						textReader.Close();
						textReader = new StreamReader(sourceFile, Encoding.UTF8);
					}
					// Every drawing walks all rows of the source and acts only on rows whose first
					// field equals fileIndex. A text source is read sequentially, so it is opened
					// again for each drawing.
					for (int rowIndex = 1; rowIndex <= rowCount; rowIndex++)
					{
						try
						{
							if (sourceKind == 1)
							{
								line = wordReader.GetParagraphText(rowIndex - 1);
							}
							else if (sourceKind == 0)
							{
								line = excelReader.GetRowText(rowIndex - 1);
							}
							else
							{
								line = textReader.ReadLine();
							}
							// Split keeps empty fields, so an empty prompt or tag still holds its
							// position. Val reads the leading number and ignores the leading space
							// that Conversion.Str put into the key, so " 3" gives 3.
							fields = line.Split(new string[] { Resources2.GetString(828660670) }, StringSplitOptions.None);
							rowFileIndex = Convert.ToInt32(Conversion.Val(fields[0]));
							if (rowFileIndex == fileIndex)
							{
								layoutIndex = Convert.ToInt32(Conversion.Val(fields[1]));
								// The container and entity are found by the Sidebar position and
								// Lookup index the export recorded, so the drawing must still hold
								// its entities in the same order. The entity's current object name
								// then picks the branch.
								container = ((IReportContainer)document).Sidebar.Item(layoutIndex);
								entityIndex = Convert.ToInt32(Conversion.Val(fields[2]));
								// Field 3 loses one resource string and its surrounding blanks.
								// The export's replacement string in it is then turned back: for
								// an ExcelWriter source (kind 0) into the string swapped there,
								// and for kinds 1 and 2 into the other string.
								fields[3] = StringsHelper.Replace(fields[3], Resources2.GetString(828661206), "", 1, -1, CompareMethod.Binary).Trim();
								if (sourceKind != 0)
								{
									fields[3] = StringsHelper.Replace(fields[3], Resources2.GetString(828660683), Resources2.GetString(828659862), 1, -1, CompareMethod.Binary);
								}
								else
								{
									fields[3] = StringsHelper.Replace(fields[3], Resources2.GetString(828660683), Resources2.GetString(828660719), 1, -1, CompareMethod.Binary);
								}
								if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660640))
								{
									attributeEntry = (AttributeEntry)container.Lookup(entityIndex);
									// Attribute rows carry the text in field 5. Replace mode
									// writes it into TextString. Add mode creates a new attribute
									// at an offset and leaves the original in place.
									if (replaceOption.Checked)
									{
										if (ProcessingState.IsProcessing())
										{
											fields[5] = fields[5] + Resources2.GetString(828661214);
										}
										fields[5] = RestoreTags(fields[5], ((TextItem)attributeEntry).TextString);
										((TextItem)attributeEntry).TextString = fields[5];
									}
									else
									{
										if (ProcessingState.IsProcessing())
										{
											fields[5] = fields[5] + Resources2.GetString(828661214);
										}
										point[0] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((TextItem)attributeEntry).InsertionPoint).GetValue(0), new object[0]);
										// Take an insertion point at y 100 and a height of 2.5:
										// the copy goes to y 93.5 below the original or to y 104
										// above it. x and z are copied unchanged.
										if (placeBelowOption.Checked)
										{
											point[1] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((TextItem)attributeEntry).InsertionPoint).GetValue(1), new object[0]) - ((TextItem)attributeEntry).Height - 4.0;
										}
										else
										{
											point[1] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((TextItem)attributeEntry).InsertionPoint).GetValue(1), new object[0]) + 4.0;
										}
										point[2] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((TextItem)attributeEntry).InsertionPoint).GetValue(2), new object[0]);
										// Tags are restored from TextString, in the order they
										// appear there.
										fields[5] = RestoreTags(fields[5], ((TextItem)attributeEntry).TextString);
										// fields[3] and fields[4] are the prompt and tag from the
										// export key.
										newAttribute = ((ElementFactory)container).Add(((TextItem)attributeEntry).Height, (StyleKind)((TextItem)attributeEntry).Mode, fields[3], point, fields[4], fields[5]);
										// The new element is created in the same container as the
										// original. keepColorOption copies the original's colour;
										// otherwise ColorIndex is set to White.
										if (keepColorOption.Checked)
										{
											((TextItem)newAttribute).Color = ((TextItem)attributeEntry).Color;
										}
										else
										{
											((ShapeHolder)((TextItem)newAttribute).Color).ColorIndex = ValueKind.White;
										}
									}
								}
								else if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660727))
								{
									fieldEntry = (FieldEntry)container.Lookup(entityIndex);
									// Field entries change only in replace mode; in add mode their
									// rows are read and have no effect.
									if (replaceOption.Checked)
									{
										if (ProcessingState.IsProcessing())
										{
											fields[3] = fields[3] + Resources2.GetString(828661214);
										}
										fields[3] = RestoreTags(fields[3], ((IDisplayName)fieldEntry).Caption);
										((IDisplayName)fieldEntry).Caption = fields[3];
									}
								}
								else if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660233))
								{
									cellEntry = (CellEntry)container.Lookup(entityIndex);
									if (replaceOption.Checked)
									{
										if (ProcessingState.IsProcessing())
										{
											fields[3] = fields[3] + Resources2.GetString(828661214);
										}
										fields[3] = RestoreTags(fields[3], ((IFormatOptions)cellEntry).Format);
										((IFormatOptions)cellEntry).Format = fields[3];
									}
									else
									{
										// A cell's point comes from its Value array. When the copy
										// goes below, it is shifted down by Opacity plus 4, and
										// Opacity is also passed as the new cell's third argument.
										point[0] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IFormatOptions)cellEntry).Value).GetValue(0), new object[0]);
										if (placeBelowOption.Checked)
										{
											point[1] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IFormatOptions)cellEntry).Value).GetValue(1), new object[0]) - ((IFormatOptions)cellEntry).Opacity - 4.0;
										}
										else
										{
											point[1] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IFormatOptions)cellEntry).Value).GetValue(1), new object[0]) + 4.0;
										}
										point[2] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IFormatOptions)cellEntry).Value).GetValue(2), new object[0]);
										if (ProcessingState.IsProcessing())
										{
											fields[3] = fields[3] + Resources2.GetString(828661214);
										}
										fields[3] = RestoreTags(fields[3], ((IFormatOptions)cellEntry).Format);
										newCell = ((ElementFactory)container).Add(fields[3], point, ((IFormatOptions)cellEntry).Opacity);
										if (keepColorOption.Checked)
										{
											((IFormatOptions)newCell).Color = ((IFormatOptions)cellEntry).Color;
										}
										else
										{
											((ShapeHolder)((IFormatOptions)newCell).Color).ColorIndex = ValueKind.White;
										}
									}
								}
								else if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660248))
								{
									rectEntry = (RectEntry)container.Lookup(entityIndex);
									if (replaceOption.Checked)
									{
										if (ProcessingState.IsProcessing())
										{
											fields[3] = fields[3] + Resources2.GetString(828661214);
										}
										fields[3] = RestoreTags(fields[3], ((IShapeProperties)rectEntry).Name);
										((IShapeProperties)rectEntry).Name = fields[3];
									}
									else
									{
										// A rectangle's point comes from Tag. When the copy goes
										// below, it is shifted down by Height plus 4. The new
										// rectangle gets the original Width and the translated
										// name.
										point[0] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IShapeProperties)rectEntry).Tag).GetValue(0), new object[0]);
										if (placeBelowOption.Checked)
										{
											point[1] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IShapeProperties)rectEntry).Tag).GetValue(1), new object[0]) - ((IShapeProperties)rectEntry).Height - 4.0;
										}
										else
										{
											point[1] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IShapeProperties)rectEntry).Tag).GetValue(1), new object[0]) + 4.0;
										}
										point[2] = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IShapeProperties)rectEntry).Tag).GetValue(2), new object[0]);
										if (ProcessingState.IsProcessing())
										{
											fields[3] = fields[3] + Resources2.GetString(828661214);
										}
										fields[3] = RestoreTags(fields[3], ((IShapeProperties)rectEntry).Name);
										newRect = ((ElementFactory)container).Add(point, ((IShapeProperties)rectEntry).Width, fields[3]);
										if (keepColorOption.Checked)
										{
											((IShapeProperties)newRect).PrimaryColor = ((IShapeProperties)rectEntry).PrimaryColor;
										}
										else
										{
											((ShapeHolder)((IShapeProperties)newRect).PrimaryColor).ColorIndex = ValueKind.White;
										}
									}
								}
								else if (((IPropertyBag)container.Lookup(entityIndex)).ObjectName == Resources2.GetString(828660615))
								{
									blockNode = (ObjectNode)container.Lookup(entityIndex);
									// Block attributes are always overwritten in place, whatever
									// the replace option says. The attribute whose 1-based
									// position equals field 3 gets field 5 as its Category, and
									// the loop stops there.
									if (((IRecordSource)blockNode).IsReady)
									{
										dynamic attributes = blockNode.ResolveValue();
										attributeIndex = 0;
										foreach (dynamic item in attributes)
										{
											attributeIndex++;
											attributeRef = item;
											if (Conversion.Val(fields[3]) == attributeIndex)
											{
												if (ProcessingState.IsProcessing())
												{
													fields[5] = fields[5] + Resources2.GetString(828661214);
												}
												fields[5] = RestoreTags(fields[5], ((IDocumentOptions)attributeRef).Category);
												((IDocumentOptions)attributeRef).Category = fields[5];
												break;
											}
										}
									}
								}
							}
						}
						catch (Exception ex)
						{
							// Unlike the export, every failing row shows its own message box, and
							// the loop then goes on with the next row.
							Log.Error(ex);
							MessageBox.Show(ex.Message);
						}
						if (Information.Err().Number != 0)
						{
							Log.Warn(Information.Err().Description);
							NotUpgradedHelper.NotifyNotUpgradedElement(Resources2.GetString(828660295), new object[0]);
						}
					}
					((IReportContainer)document).Refresh();
					((IReportContainer)document).Refresh(Type.Missing, Type.Missing);
					// fileIndex advances once per listed drawing. The drawing is refreshed but not
					// saved or closed here.
					fileIndex++;
				}
			}
			listReader.Close();
			if (sourceKind == 1)
			{
				wordReader.CloseDocument();
			}
			else if (sourceKind == 0)
			{
				excelReader.CloseWorkbook();
			}
			else
			{
				textReader.Close();
			}
			MessageBox.Show(Resources2.GetString(828661240) + sourceFile + Resources2.GetString(828660744), Resources2.GetString(828660394), MessageBoxButtons.OK);
			progressBar.Value = 0;
			Application.DoEvents();
			statusLabel.Text = Resources2.GetString(828660435);
			Application.DoEvents();
			return false;
		}

		/// <summary>
		/// Returns whether name is a selected item of list, with results cached in the layer
		/// selection store. A blank name returns false. The first uncached call records every list
		/// item with its selection state, and an unlisted name is stored as false, so later calls
		/// only need the lookup.
		/// </summary>
		internal static bool IsSelectedItem(ListBox list, string name)
		{
			bool found = false;
			string item = "";
			if (name.Trim() != "")
			{
				if (GetLayerSelectionStore().ContainsKey(name))
				{
					return UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<bool>(GetLayerSelectionStore().GetItem(name), new object[0]);
				}
			}
			else
			{
				return false;
			}
			int lastIndex = list.Items.Count - 1;
			for (int index = 0; index <= lastIndex; index++)
			{
				Application.DoEvents();
				item = ListControl_Extenders.GetListItem(list, index);
				// A list text that appears twice keeps the selection state of its first occurrence
				// in the store, while found is set by any selected occurrence that equals name.
				if (!GetLayerSelectionStore().ContainsKey(item))
				{
					GetLayerSelectionStore().Add(item, ListBoxHelper.GetSelected(list, index));
				}
				if (ListBoxHelper.GetSelected(list, index))
				{
					if (item == name)
					{
						found = true;
					}
				}
			}
			if (!GetLayerSelectionStore().ContainsKey(name))
			{
				GetLayerSelectionStore().Add(name, false);
			}
			return found;
		}

		/// <summary>
		/// Returns the Toolbar entry of document whose Status equals name, using the layer entry
		/// store. A blank name returns null. An uncached name starts a scan that stores every entry
		/// by Status. The scan returns the last matching entry, or null if none matches. A name
		/// with no entry is never stored, so each later call for it scans again.
		/// </summary>
		internal static ComEntry FindNodeByName(ComResponse document, string name)
		{
			ComEntry entry = null;
			ComEntry match = null;
			if (name.Trim() != "")
			{
				if (GetLayerEntryStore().ContainsKey(name))
				{
					return (ComEntry)GetLayerEntryStore().GetItem(name);
				}
			}
			else
			{
				return null;
			}
			int lastIndex = ((IReportContainer)document).Toolbar.Count - 1;
			for (int index = 0; index <= lastIndex; index++)
			{
				Application.DoEvents();
				entry = ((IReportContainer)document).Toolbar.Item(index);
				if (!GetLayerEntryStore().ContainsKey(((IStatusInfo)entry).Status))
				{
					GetLayerEntryStore().Add(((IStatusInfo)entry).Status, entry);
				}
				if (((IStatusInfo)entry).Status == name)
				{
					match = entry;
				}
			}
			return match;
		}

		/// <summary>
		/// Decides whether a block name passes the block filter, caching results in the block match
		/// store. The name passed in is rewritten with one string removed. Any exception counts as
		/// a match, so failures keep the entity rather than dropping it.
		/// </summary>
		internal static bool CheckAttributeMatch(ComResponse document, ref string name)
		{
			ObjectNode node = null;
			bool matched = false;
			IPropertyBag entry = null;
			AutoCAD.AcadAttributeReference[] attributes = null;
			try
			{
				// The name is stripped of a resource string before lookup, and because name is
				// passed by ref, the caller's variable changes too. The comparisons below strip
				// the same string again, which changes nothing after this step.
				name = StringsHelper.Replace(name, Resources2.GetString(828659910), "", 1, -1, CompareMethod.Binary);
				if (name.Trim() != "")
				{
					if (GetBlockMatchStore().ContainsKey(name))
					{
						return UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<bool>(GetBlockMatchStore().GetItem(name), new object[0]);
					}
				}
				else
				{
					return false;
				}
				// The drawing is scanned only while the store is empty, that is, on the first
				// uncached call for each drawing. Later uncached names skip the scan and are
				// stored and returned as false, so a name not seen during the first scan never
				// matches.
				if (GetBlockMatchStore().Count() == 0)
				{
					// Every IRecordSource entry in the footer is stored as a match under its
					// Label; Position - 1 is the last index scanned.
					int lastFooter = ((IIndexReader)((IReportContainer)document).Footer).Position - 1;
					for (int index = 0; index <= lastFooter; index++)
					{
						Application.DoEvents();
						entry = ((IReportContainer)document).Footer.Lookup(index);
						if (entry is IRecordSource)
						{
							node = (ObjectNode)((IReportContainer)document).Footer.Lookup(index);
							if (!GetBlockMatchStore().ContainsKey(((IRecordSource)node).Label))
							{
								GetBlockMatchStore().Add(((IRecordSource)node).Label, true);
							}
							if (((IRecordSource)node).Label == StringsHelper.Replace(name, Resources2.GetString(828659910), "", 1, -1, CompareMethod.Binary))
							{
								matched = true;
							}
						}
					}
					// Header entries are scanned up to Revision - 1, and only IRecordSource
					// entries are considered. IsReady decides whether their attributes are read.
					int lastHeader = ((IIndexProvider)((IReportContainer)document).Header).Revision - 1;
					for (int index = 0; index <= lastHeader; index++)
					{
						Application.DoEvents();
						entry = ((IReportContainer)document).Header.Lookup(index);
						if (entry is IRecordSource)
						{
							node = (ObjectNode)((IReportContainer)document).Header.Lookup(index);
							if (((IRecordSource)node).IsReady)
							{
								attributes = node.ResolveValue();
								foreach (AutoCAD.AcadAttributeReference attribute in attributes)
								{
									// Any attribute that is not enabled, or is visible, marks the
									// name being asked about as a match, whatever the label of the
									// block it belongs to.
									if (!((IDocumentOptions)attribute).IsEnabled || ((IDocumentOptions)attribute).IsVisible)
									{
										if (!GetBlockMatchStore().ContainsKey(name))
										{
											GetBlockMatchStore().Add(name, true);
										}
										matched = true;
									}
								}
							}
							// A block counts as positioned when any of the first three Payload
							// values is above 0. (0, 5, 0) is positioned. (0, 0, 0) and (-2, 0, 0)
							// are not, and their label is stored as false unless a match was
							// already found.
							bool positioned = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IRecordSource)node).Payload).GetValue(0), new object[0]) > 0.0
								|| UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IRecordSource)node).Payload).GetValue(1), new object[0]) > 0.0
								|| UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<double>(((Array)((IRecordSource)node).Payload).GetValue(2), new object[0]) > 0.0;
							if (positioned)
							{
								if (!GetBlockMatchStore().ContainsKey(((IRecordSource)node).Label))
								{
									GetBlockMatchStore().Add(((IRecordSource)node).Label, true);
								}
								if (((IRecordSource)node).Label == StringsHelper.Replace(name, Resources2.GetString(828659910), "", 1, -1, CompareMethod.Binary))
								{
									matched = true;
								}
							}
							else
							{
								if (!matched && !GetBlockMatchStore().ContainsKey(((IRecordSource)node).Label))
								{
									GetBlockMatchStore().Add(((IRecordSource)node).Label, false);
								}
							}
						}
					}
				}
				// A name still absent after the scans is stored as false, so the next call for it
				// returns straight from the cache.
				if (!GetBlockMatchStore().ContainsKey(name))
				{
					GetBlockMatchStore().Add(name, false);
				}
			}
			catch
			{
				matched = true;
			}
			return matched;
		}

		/// <summary>
		/// Counts lines by reading the file to its end. A last line without a line break still
		/// counts, and an empty file gives 0.
		/// </summary>
		private static int CountLines(string path)
		{
			int count = 0;
			StreamReader reader = new StreamReader(path, Encoding.UTF8);
			while (reader.ReadLine() != null)
			{
				count++;
			}
			reader.Close();
			return count;
		}

		/// <summary>
		/// Settings file next to the executable. Line 1 is the check state, line 2 is the minimum
		/// length, and every later non-blank line is an exclusion prefix. When the file is missing,
		/// the ref values are left as they were. A repeated prefix, ignoring case, is kept once.
		/// Returns false on every path.
		/// </summary>
		internal static bool LoadExportSettings(ref CheckState checkState, ref int minLength, OrderedDictionary exclusions)
		{
			string line = "";
			string directoryName = Path.GetDirectoryName(Application.ExecutablePath);
			string settingsPath = directoryName + Resources2.GetString(828656356);
			if (File.Exists(settingsPath))
			{
				StreamReader reader = new StreamReader(settingsPath, Encoding.UTF8);
				line = reader.ReadLine();
				// Val reads the leading number, so "1" gives CheckState.Checked, and text without
				// a number gives 0, Unchecked.
				checkState = (CheckState)Convert.ToInt32(Conversion.Val(line));
				line = reader.ReadLine();
				minLength = Convert.ToInt32(double.Parse(Conversion.Str(Conversion.Val(line))));
				string nextLine = "";
				while ((nextLine = reader.ReadLine()) != null)
				{
					Application.DoEvents();
					line = nextLine;
					// Lines are stored as read, without trimming, so leading blanks are part of
					// the prefix.
					if (line.Trim() != "" && !exclusions.Contains(line))
					{
						exclusions.Add(line, line);
					}
				}
				reader.Close();
			}
			return false;
		}

		/// <summary>
		/// Each regex match, wrapped in two resource strings, is replaced everywhere in text by one
		/// placeholder string, so a tag that appears twice becomes two placeholders. RestoreTags
		/// uses the same regex and strings to reverse the step.
		/// </summary>
		private static string EncodeTags(string text)
		{
			MatchCollection matches = Regex.Matches(text, Resources2.GetString(828660787), RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
			foreach (Match match in matches)
			{
				string tag = Resources2.GetString(828653847) + match.Value + Resources2.GetString(828659846);
				text = text.Replace(tag, Resources2.GetString(828660812));
			}
			return text;
		}

		/// <summary>
		/// Collects the wrapped tags of original in the order the regex finds them and puts them
		/// back one per placeholder, from left to right. If original has tags T1 then T2, T1 goes
		/// into the first placeholder of text, even when the translation moved the placeholders
		/// around. Surplus tags are dropped and surplus placeholders stay as they are.
		/// </summary>
		private static string RestoreTags(string text, string original)
		{
			List<string> tags = new List<string>();
			MatchCollection matches = Regex.Matches(original, Resources2.GetString(828660787), RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
			foreach (Match match in matches)
			{
				string tag = Resources2.GetString(828653847) + match.Value + Resources2.GetString(828659846);
				tags.Add(tag);
			}
			for (int index = 0; index < tags.Count; index++)
			{
				text = ReplaceFirst(text, Resources2.GetString(828660812), tags[index]);
			}
			return text;
		}

		/// <summary>
		/// Replaces only the first occurrence, and IndexOf(string) compares using the current
		/// culture. For text "a#b#", search "#" and replacement "X", the result is "aXb#". When
		/// search is absent, text comes back unchanged.
		/// </summary>
		private static string ReplaceFirst(string text, string search, string replacement)
		{
			int position = text.IndexOf(search);
			if (position < 0)
			{
				return text;
			}
			return text.Substring(0, position) + replacement + text.Substring(position + search.Length);
		}
	}
}
