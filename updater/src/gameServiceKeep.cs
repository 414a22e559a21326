/*
 * Game service client whose requests turn off HTTP keep-alive, so each call opens its own
 * connection, which is closed after the response.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Net;

namespace updater
{
    public class gameServiceKeep : updater.gameservice.mtfreewsdl
    {
        protected override WebRequest GetWebRequest(Uri uri)
        {
            HttpWebRequest webRequest = (HttpWebRequest)base.GetWebRequest(uri);
            webRequest.KeepAlive = false;

            return webRequest;
        }
    }
}
