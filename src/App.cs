namespace Jalvino
{
    public class App : Application
    {
    }
}
