using System;

namespace Privilege.GeneralCode
{
    [Serializable]
    public class NewItem
    {
        public string activity_id { get; set; }
        public string activity_title { get; set; }
    }
}
