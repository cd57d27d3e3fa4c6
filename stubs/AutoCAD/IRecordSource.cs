// Stand-in declaration of a type of the CAD program's automation interface, with the members the
// exporter uses. The CAD program is not rebuilt: it is created by its hidden class id, so nothing
// implements this here.
public interface IRecordSource
{
	bool IsReady { get; }

	string Label { get; }

	object Payload { get; }
}
