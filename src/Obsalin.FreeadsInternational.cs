/*
 * Holds plain data for the program: AppSettings carries login text, phone-related filter text, a
 * save-only-with-phone flag, URL filter text and three min/max interval pairs, with defaults set
 * in its constructor. AvizinfoInternationalUser wraps one AvizinfoInternationalUserData, which
 * stores one user's profile fields, including nested image and showroom-address types. None of
 * these types has logic beyond property access and the AppSettings defaults, and none checks the
 * values it stores.
 */
using System;
using System.Diagnostics;

namespace Obsalin
{
    #region AppSettings

    /// <summary>
    /// A mutable bag of settings in which each public property reads and writes its own private
    /// field directly.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// DebuggerBrowsableState.Never hides this backing field from debugger variable windows, so
        /// only the matching property is shown; every field in this file carries the same
        /// attribute.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _phoneFormat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _filterPhoneInitial;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _username;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _password;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _isSaveOnlyHasPhone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _intervalListMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _intervalListMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _intervalNextPageMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _intervalNextPageMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _intervalDetailMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _intervalDetailMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _filterUrls;

        public String PhoneFormat { get => _phoneFormat; set => _phoneFormat = value; }

        public String FilterPhoneInitial { get => _filterPhoneInitial; set => _filterPhoneInitial = value; }

        public String Username { get => _username; set => _username = value; }

        public String Password { get => _password; set => _password = value; }

        /// <summary>
        /// Defaults to false in the constructor.
        /// </summary>
        public Boolean IsSaveOnlyHasPhone { get => _isSaveOnlyHasPhone; set => _isSaveOnlyHasPhone = value; }

        /// <summary>
        /// The intervals come in three Min/Max pairs; nothing in this class requires Min to be at
        /// most Max, and the constructor sets every pair to 1 and 5.
        /// </summary>
        public Int32 IntervalListMin { get => _intervalListMin; set => _intervalListMin = value; }

        public Int32 IntervalListMax { get => _intervalListMax; set => _intervalListMax = value; }

        public Int32 IntervalNextPageMin { get => _intervalNextPageMin; set => _intervalNextPageMin = value; }

        public Int32 IntervalNextPageMax { get => _intervalNextPageMax; set => _intervalNextPageMax = value; }

        public Int32 IntervalDetailMin { get => _intervalDetailMin; set => _intervalDetailMin = value; }

        public Int32 IntervalDetailMax { get => _intervalDetailMax; set => _intervalDetailMax = value; }

        public String FilterUrls { get => _filterUrls; set => _filterUrls = value; }

        /// <summary>
        /// Gives every property a starting value, so a new instance holds empty strings rather than
        /// null for Username, Password and FilterUrls until a setter assigns something else.
        /// </summary>
        public AppSettings()
        {
            this.Username = "";
            this.Password = "";
            // The defaults for PhoneFormat and FilterPhoneInitial are built at run time by
            // Module1.SERT from the given string and number, so their text cannot be read from
            // this line.
            this.PhoneFormat = Module1.SERT("㈃㈤㈭㈠㈳㈴㈲㉡㉩㉪㉲㉶㉴㉨", 505098817);
            this.FilterPhoneInitial = Module1.SERT("퇆퇄퇇퇄퇈", 267440639);
            this.IsSaveOnlyHasPhone = false;
            this.IntervalListMin = 1;
            this.IntervalListMax = 5;
            this.IntervalNextPageMin = 1;
            this.IntervalNextPageMax = 5;
            this.IntervalDetailMin = 1;
            this.IntervalDetailMax = 5;
            this.FilterUrls = "";
        }
    }

    #endregion

    #region AvizinfoInternationalUser

    /// <summary>
    /// Wraps a single AvizinfoInternationalUserData; data is null on a new instance until it is
    /// assigned.
    /// </summary>
    public class AvizinfoInternationalUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AvizinfoInternationalUserData _data;

        public AvizinfoInternationalUserData data { get => _data; set => _data = value; }
    }

    #endregion

    #region AvizinfoInternationalUserData

    /// <summary>
    /// The property names use lower-case, underscore-separated forms such as has_phone, unlike the
    /// camel-case fields, so any code that matches members by name sees the property forms.
    /// </summary>
    public class AvizinfoInternationalUserData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _about;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _anonymous;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _hasPhone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AvizinfoInternationalUserImages[] _images;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _isBanned;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _isBusiness;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _isPhoneVisible;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _lang;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Object _locations;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _nameProvided;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _phone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AvizinfoInternationalShowroomAddress _showroomAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _verificationStatus;

        public String about { get => _about; set => _about = value; }

        public Boolean anonymous { get => _anonymous; set => _anonymous = value; }

        /// <summary>
        /// has_phone and is_phone_visible are stored independently of the phone string, and nothing
        /// here keeps the flags consistent with whether phone is set.
        /// </summary>
        public Boolean has_phone { get => _hasPhone; set => _hasPhone = value; }

        public Int32 id { get => _id; set => _id = value; }

        /// <summary>
        /// Holds null until it is assigned, so callers must tell a missing array apart from an
        /// empty one.
        /// </summary>
        public AvizinfoInternationalUserImages[] images { get => _images; set => _images = value; }

        public Boolean is_banned { get => _isBanned; set => _isBanned = value; }

        public Boolean is_business { get => _isBusiness; set => _isBusiness = value; }

        public Boolean is_phone_visible { get => _isPhoneVisible; set => _isPhoneVisible = value; }

        public String lang { get => _lang; set => _lang = value; }

        /// <summary>
        /// Typed as Object, so any value can be stored, and readers must check its runtime type
        /// before using it.
        /// </summary>
        public Object locations { get => _locations; set => _locations = value; }

        public String name { get => _name; set => _name = value; }

        public Boolean name_provided { get => _nameProvided; set => _nameProvided = value; }

        public String phone { get => _phone; set => _phone = value; }

        /// <summary>
        /// A nested AvizinfoInternationalShowroomAddress that is null until it is assigned.
        /// </summary>
        public AvizinfoInternationalShowroomAddress showroom_address { get => _showroomAddress; set => _showroomAddress = value; }

        public String verification_status { get => _verificationStatus; set => _verificationStatus = value; }
    }
    #endregion
}
