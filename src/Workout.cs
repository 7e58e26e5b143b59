namespace Jalvino
{
    public class Workout
    {
        public Style Style;
        public Day[] Days;
        public int IndexOfDay;

        public bool ReadFile(string path, string[] lines = null)
        {
            return false;
        }
    }
}
