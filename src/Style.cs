/*
 * Holds a workout plan's settings, including its week and day counts; setting Ename also fills
 * name via Encryptie.DecrypteName.
 */
using Newtonsoft.Json;

namespace Jalvino
{
    public struct Style
    {
        private string E_name;

        public string Ename
        {
            get { return E_name; }
            set
            {
                E_name = value;
                name = Encryptie.DecrypteName(value);
            }
        }
        /// <summary>
        /// Writing name directly leaves E_name unchanged.
        /// </summary>
        public string name;
        public bool Week;
        public bool Deload;
        public int Weeks;
        public int Days;
        public int StyleNR;
        public int Version;
        public int CurrentDay;
        public List<int> DaysLenght;
        public string Progression;
    }
}
