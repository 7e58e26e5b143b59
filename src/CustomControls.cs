namespace Jalvino
{
    public class CustomEntry : Entry
    {
    }

    public class CustomDatePicker : DatePicker
    {
    }

    public class CustomEditor : Editor
    {
    }
}
