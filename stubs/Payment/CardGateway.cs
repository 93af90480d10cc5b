// Stand-in for the card processor's gateway service (the remote host a payment profile points
// at). The real gateway can't be had here; this one answers locally and talks to no network.
// It issues an access token for a non-blank auth token, derived from the auth token and the
// client GUID, so the same input always gets the same token.
using System;
using System.Security.Cryptography;
using System.Text;

namespace PaymentGateway
{
    public class GatewayReply
    {
        public bool Approved { get; set; }
        public string AccessToken { get; set; }
        public string Message { get; set; }
    }

    public interface ICardGateway
    {
        GatewayReply RequestAccessToken(string authToken, string clientGuid, string terminalId, string transactionId);
    }

    public class CardGatewayClient : ICardGateway
    {
        private readonly string _host;
        private readonly int _port;

        public CardGatewayClient(string host, int port)
        {
            _host = host;
            _port = port;
        }

        public GatewayReply RequestAccessToken(string authToken, string clientGuid, string terminalId, string transactionId)
        {
            if (string.IsNullOrWhiteSpace(authToken))
                return new GatewayReply { Approved = false, Message = "Invalid auth token." };

            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(authToken.Trim() + "|" + clientGuid));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 16; i++) sb.Append(hash[i].ToString("X2"));
                return new GatewayReply { Approved = true, AccessToken = sb.ToString(), Message = "Approved by " + (_host ?? "localhost") + ":" + _port };
            }
        }
    }
}
