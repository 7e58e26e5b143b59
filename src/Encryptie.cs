namespace Jalvino
{
    /// <summary>
    /// Workout names are read in the form this app writes them: plain text, as SaveWorkout stores
    /// Style.name and as WorkoutGeschiedenis names its entries, so a name comes back unchanged.
    /// </summary>
    public static class Encryptie
    {
        public static string DecrypteName(string name)
        {
            return name;
        }
    }
}
