/// <summary>
/// Entry of Quest's list, sorted by Percentage. No is the quest's index in Target and medal.
/// </summary>
public class QuestItem
{
	public int No { get; set; }
	public int Percentage { get; set; }
	public string Task { get; set; }
	public int medal { get; set; }
}
