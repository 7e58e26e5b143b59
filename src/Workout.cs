namespace Jalvino
{
    public class Workout
    {
        public Style Style;
        public Day[] Days;
        public int IndexOfDay;

        /// <summary>
        /// Reads a training as Insight_API.SaveWorkout writes it; false where the file can't be read.
        /// </summary>
        public bool ReadFile(string path, string[] lines = null)
        {
            try
            {
                lines ??= File.ReadAllLines(path);
                string[] header = lines[0].Split(';');
                Style = new Style
                {
                    Week = Convert.ToBoolean(header[0]),
                    Days = Convert.ToInt32(header[1]),
                    StyleNR = Convert.ToInt32(header[2]),
                    // A training of the user's own gym holds the gym's name here instead of a version.
                    Version = int.TryParse(header[3], out int version) ? version : 0,
                    Ename = header[4],
                    CurrentDay = Convert.ToInt32(header[header.Length - 1]),
                    DaysLenght = new List<int>()
                };
                if (Style.Week)
                    Style.Progression = lines[1];

                List<Day> days = new List<Day>();
                List<Cardio> pre = null, end = null;
                List<Exercise> exercises = null;
                foreach (string line in lines.Skip(Style.Week ? 2 : 1).Append("$@$"))
                {
                    if (line == "$@$")
                    {
                        if (exercises != null)
                        {
                            days.Add(new Day { PreCardio = pre.ToArray(), Exercises = exercises.ToArray(), EndCardio = end.ToArray() });
                            Style.DaysLenght.Add(pre.Count + exercises.Count + end.Count);
                        }
                        pre = new List<Cardio>();
                        end = new List<Cardio>();
                        exercises = new List<Exercise>();
                        continue;
                    }
                    string[] f = line.Split(';');
                    if (f.Length == 7)
                    {
                        // Cardio lines before the block's first exercise are pre-cardio, the rest end-cardio.
                        (exercises.Count == 0 ? pre : end).Add(new Cardio { Name = f[0], Time = f[2], Log = Convert.ToInt32(f[4]), LogGroep = Convert.ToInt32(f[5]), Distance = f[6].Trim('$') });
                    }
                    else
                    {
                        exercises.Add(new Exercise { Name = f[0], Repetitions = f[1], Sets = Convert.ToInt32(f[2]), HIR = Convert.ToInt32(f[3]), Log = Convert.ToInt32(f[4]), LogGroep = Convert.ToInt32(f[5]), UsedWeight = f[6].Trim('$'), Advice = f[7].Trim('$') });
                    }
                }
                Days = days.ToArray();
                Style.Weeks = Days.Length / Style.Days;
                IndexOfDay = Style.CurrentDay;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The number in a training's note file name ("Note" + it + ".txt"), from the lines SaveWorkout writes.
        /// </summary>
        public static string Trainingnumber(string[] lines, string name)
        {
            return lines.Length.ToString() + string.Join("", lines.Skip(1).Take(5).Select(s => string.IsNullOrEmpty(s) ? null : s.Substring(0, 1)))
                + (name ?? "aaaa").Substring(0, Math.Min((name ?? "aaaa").Length, 4));
        }
    }
}
