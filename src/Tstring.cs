
/*
 * Holds one text in up to eight languages as separate nullable string properties.
 */
namespace Jalvino
{
    public class Tstring
    {
        /// <summary>
        /// Each property is independent and none falls back to another when null.
        /// </summary>
        public string? Nederlands { get; set; }
        public string? English { get; set; }
        public string? Deutsch { get; set; }
        public string? español { get; set; }
        public string? français { get; set; }
        public string? italiano { get; set; }
        public string? polski { get; set; }
        public string? Türkçe { get; set; }
    }

}
