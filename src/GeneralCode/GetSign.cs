/*
 * Wrapper that API.GetSign deserializes once errorNum reads zero. It returns data, a SignData of
 * three integer counters that start at zero, and the constructor presets a new SignData.
 */
using System;
namespace Privilege.GeneralCode
{
    [Serializable]
    public class GetSign
    {
        public string errorNum { get; set; }
        public string message { get; set; }
        public SignData data { get; set; }
        public GetSign()
        {
            errorNum = string.Empty;
            message = string.Empty;
            data = new SignData();
        }
    }

    [Serializable]
    public class SignData
    {
        public int days_all { get; set; }
        public int days_continue { get; set; }
        public int today { get; set; }
    }
}
