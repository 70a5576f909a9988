/*
 * Wrapper for the activityNotice response; the constructor presets empty strings and a new NewItem
 * as defaults.
 */
using System;

namespace Privilege.GeneralCode
{
    [Serializable]
    public class GetNewItem
    {
        public string errorNum { get; set; }
        public string message { get; set; }
        public NewItem data { get; set; }

        public GetNewItem()
        {
            errorNum = string.Empty;
            message = string.Empty;
            data = new NewItem();
        }
    }
}
