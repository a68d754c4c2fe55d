/*
 * Keeps the current access and refresh tokens as shared static state and requests tokens from the
 * TOKEN_GENERATE endpoint with a signed POST. GenerateToken sends an authorization-code grant.
 * RegenerateToken sends the stored access and refresh tokens with a refresh-token grant, so it
 * depends on those properties having been set first. Neither method writes the tokens from the
 * response back into the properties.
 */
using BackEnd.Util;
using BackEnd;

namespace BackEnd.Value
{

    internal static class Token
    {
        internal static string accessToken { get; set; }
        internal static string refreshToken { get; set; }

        internal static BackendReturnObject GenerateToken(Param param)
        {
            param.Add("grant_type", "authorization_code");

            RequestArgument _Arg = new RequestArgument()
            {
                RequestUrl = URLS.TOKEN_GENERATE,
                parameterList = param.GetValue()
            };

            BackendReturnObject bro = ServerNetWork.GetInstance().SIGNPOST(_Arg);

            return bro;
        }

        internal static BackendReturnObject RegenerateToken(Param param)
        {
            param.Add("access_token", accessToken);
            param.Add("refresh_token", refreshToken);
            param.Add("grant_type", "refresh_token");

            RequestArgument _Arg = new RequestArgument()
            {
                RequestUrl = URLS.TOKEN_GENERATE,
                parameterList = param.GetValue()
            };

            BackendReturnObject bro = ServerNetWork.GetInstance().SIGNPOST(_Arg);

            return bro;
        }
    }
}
