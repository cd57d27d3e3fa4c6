// Stand-in declaration of a type of the CAD program's automation interface, with the members the
// exporter uses. The CAD program is not rebuilt: it is created by its hidden class id, so nothing
// implements this here.
public interface TextItem
{
	string TextString { get; set; }

	string PromptString { get; set; }

	string TagString { get; }

	object InsertionPoint { get; }

	double Height { get; }

	int Mode { get; }

	object Color { get; set; }
}
