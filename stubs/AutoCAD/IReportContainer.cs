// Stand-in declaration of a type of the CAD program's automation interface, with the members the
// exporter uses. The CAD program is not rebuilt: it is created by its hidden class id, so nothing
// implements this here.
/// <summary>
/// Sidebar and Toolbar are the late-bound collections of the drawing, read by Count and Item(index).
/// </summary>
public interface IReportContainer
{
	dynamic Sidebar { get; }

	dynamic Toolbar { get; }

	IItemValue Header { get; }

	IItemValue Footer { get; }

	void Refresh(object first = null, object second = null);
}
