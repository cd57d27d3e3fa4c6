// Stand-in declaration of a type of the CAD program's automation interface, with the members the
// exporter uses. The CAD program is not rebuilt: it is created by its hidden class id, so nothing
// implements this here.
public interface ElementFactory
{
	int Count { get; }

	string Name { get; }

	AttributeEntry Add(double height, StyleKind mode, string text, double[] point, string prompt, string tag);

	CellEntry Add(string text, double[] point, double height);

	RectEntry Add(double[] point, double width, string text);
}
