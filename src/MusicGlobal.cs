//Whether music and sound effects are on (1) or off (0), kept between levels
public class MusicGlobal
{
	/// <summary>
	/// Tests restore every public field here to this start value.
	/// </summary>
	public static int musicon = 1;
	public static int soundfxon = 1;
}
