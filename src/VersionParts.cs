/// <summary>
/// Holds four unsigned 32-bit parts, stored in order first to fourth.
/// </summary>
internal struct VersionParts
{
	public uint FirstPart;
	public uint SecondPart;
	public uint ThirdPart;
	public uint FourthPart;
}
