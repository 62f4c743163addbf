/*
 * Holds the text of one validation result.
 */
namespace SecureMessagingConformance
{
    public class ResultItem
    {
        public string Message { get; set; }
    }
}
