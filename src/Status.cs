/// <summary>
/// The game's kill count, read by the levels. The shooting that raises it is not part of this code.
/// </summary>
public class Status {
	public static int died;
}
