/*
 * Result of a number check: entries with a string lid and an untyped id, plus an error holding a
 * numeric code under contact.
 */
using System.Collections.Generic;

namespace multibotzap.Model
{
    public class ModelCheckNumberList
    {
        public List<CheckResult> list { get; set; }
        public ErrorResult error { get; set; }
    }

    public class ErrorResult
    {
        public ErrorCode contact { get; set; }
    }

    public class ErrorCode
    {
        public int errorCode { get; set; }
    }

    public class CheckResult
    {
        public string lid { get; set; }
        /// <summary>
        /// Typed as object, so a string, number or nested JSON object all bind without error.
        /// </summary>
        public object id { get; set; }
    }

    public class ResultID
    {
        public string server {  get; set; }
        public string user { get; set; }
    }
}
