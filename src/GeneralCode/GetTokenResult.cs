/*
 * Wrapper that API.GetToken deserializes from the apiAuth response, returning only its data.
 */
using System;
namespace Privilege.GeneralCode
{
    [Serializable]
    public class GetTokenResult
    {
        public string errorNum { get; set; }
        public string message { get; set; }
        public TokenInfo data { get; set; }
    }
}
