namespace Jalvino
{
    public class ExceptionToString
    {
        /// <summary>
        /// The message of the exception followed by those of its inner exceptions, one a line.
        /// </summary>
        public string GetMessage(Exception ex)
        {
            string message = ex.Message;
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                message += Environment.NewLine + ex.Message;
            }
            return message;
        }
    }
}
