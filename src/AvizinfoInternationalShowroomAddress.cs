/*
 * Holds a showroom address as eight string properties, each reading and writing its own private
 * backing field with no validation, conversion or shared state, so any value, null included, is
 * stored exactly as given. The backing fields are hidden from the debugger, which therefore shows
 * each value once, under its property name.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Obsalin
{
    public class AvizinfoInternationalShowroomAddress
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string pincodeValue;
        /// <summary>
        /// Pincode is stored as text, so any leading zeros are kept as given.
        /// </summary>
        public string Pincode
        {
            get => pincodeValue;
            set => pincodeValue = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string addressLine1Value;
        public string addressLine1
        {
            get => addressLine1Value;
            set => addressLine1Value = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string addressLine2Value;
        public string addressLine2
        {
            get => addressLine2Value;
            set => addressLine2Value = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string localityValue;
        public string locality
        {
            get => localityValue;
            set => localityValue = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string cityValue;
        public string city
        {
            get => cityValue;
            set => cityValue = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string stateValue;
        public string state
        {
            get => stateValue;
            set => stateValue = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string latitudeValue;
        /// <summary>
        /// Latitude and longitude are kept as strings; nothing here parses them or checks their
        /// range, so callers needing numbers must convert them themselves.
        /// </summary>
        public string latitude
        {
            get => latitudeValue;
            set => latitudeValue = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string longitudeValue;
        public string longitude
        {
            get => longitudeValue;
            set => longitudeValue = value;
        }
    }
}
