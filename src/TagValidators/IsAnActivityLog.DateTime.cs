using System;
using System.Globalization;

namespace TagValidators
{
    // The member of IsAnActivityLog that was missing: DateCreated must be an ISO 8601 date and time.
    public partial class IsAnActivityLog
    {
        private static readonly string[] IsoFormats = { "yyyy-MM-dd'T'HH:mm:ss.FFFFFFFK", "yyyy-MM-dd'T'HH:mmK" };

        private bool BeAValidDateTime(string dateCreated)
        {
            return DateTime.TryParseExact(dateCreated, IsoFormats, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out _);
        }
    }
}
