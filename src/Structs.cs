/*
 * Plain data structs for a user profile, workout days with their exercises and cardio items,
 * program summary figures, and a serializable workout that bundles days, style, notes and video
 * entries.
 */
namespace Jalvino;

#region Structs
public struct BioProfile
{
public string Name;
public string Surname;
public string Email;

public int Gender;

public string Birthday;
public string Weight;
public int Height;

public string ExperienceStaringPoint;

public string Propertie_1;
public string Propertie_2;
public string Propertie_3;
public string Propertie_4;
public string Propertie_5;

public int Propertie_6;
public int Propertie_7;
public int Propertie_8;
public int Propertie_9;
public int Propertie_10;
}

public struct Cardio
{

	public string Name;
	public string Time;
	public string Distance;
	public int Log;
	public int LogGroep;
	public string[] Units;

}
/// <summary>
/// Video looks up items by Days[day].Exercises[item], or by PreCardio/EndCardio when a cardio type
/// is given, so array order sets the indices callers pass.
/// </summary>
public struct Day
{
	public Exercise[] Exercises;
	public Cardio[] PreCardio;
	public Cardio[] EndCardio;
	public int Week;
	public int DayNR;
}
public struct Exercise
{

	public string Name;
	public string Repetitions;
	public int Sets;
	public int HIR;
	public int Log;
	public int LogGroep;
	public string UsedWeight;
	public string Advice;
	public string[] Units;
	public int pyramid;
}
public struct Info
{
	public int WeekLengte;
	public int AantalTrainigen;
	public int IngevuldeTrainingen;
	public string LengteProgamma;

}
/// <summary>
/// Marked serializable, so every field type, including Day and Style, must also be serializable for
/// serialization to succeed.
/// </summary>
[Serializable]
public struct SWorkout
{
	public Day[] Days;
	public Style Style;
	public String[] Notes;
	public String[] Videos;
}
#endregion
