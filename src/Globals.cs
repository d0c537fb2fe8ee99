//Values shared by every level: speed, scores, lives and which level is next
public class Globals
{
	public static int speed = 100;//background speed, raised by WorkScores
	public static int videospeed;
	public static int videolength;
	public static int levelpassed;//1 passed, 2 failed
	public static int progresscounter;//levels played, higher is faster
	public static int totalscore;
	public static int lives = 3;//one badge a life
	public static int practicemode;//1 replays the level the user chose
	/// <summary>
	/// The level loaded after the score screen while practicemode is 1.
	/// </summary>
	public static int practicelevel;
	public static int previouslevelnumber;
}
