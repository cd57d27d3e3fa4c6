/// <summary>
/// The processing flag of the program. ActivationForm sets it by its licence check; the windows and
/// the exporter read it.
/// </summary>
internal static class ProcessingState
{
	private static bool processing = false;

	internal static bool IsProcessing()
	{
		return processing;
	}

	internal static void IsProcessing(bool value)
	{
		processing = value;
	}
}
