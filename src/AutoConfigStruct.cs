namespace LANNOTRA
{
	/// <summary>
	/// Offline configuration of a module; the panel only creates one.
	/// </summary>
	public struct AutoConfigStruct
	{
	}
}
