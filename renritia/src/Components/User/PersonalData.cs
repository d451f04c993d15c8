using System;

namespace renritia.Components.User
{
    /// <summary>
    /// The account holder's data as the server keeps it. It crosses the remoting boundary.
    /// </summary>
    [Serializable]
    public class PersonalData
    {
        public string Surname { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public bool IsReceivedPost { get; set; }
        public string KnownFrom { get; set; }
    }
}
