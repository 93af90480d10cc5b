using System;
using MELDADEX.Eft.Contracts;
using PaymentGateway;

namespace Eft.ATS.Common
{
    /// <summary>
    /// Makes the processor that carries out EFT requests for a merchant account.
    /// </summary>
    public static class EftFactory
    {
        /// <summary>
        /// A processor for service. gateway is the connection to the card processor; null means
        /// the one at service.HostIpAddress:HostPort.
        /// </summary>
        public static IEftProcessor Create(EftService service, ICardGateway gateway)
        {
            if (service == null) throw new ArgumentNullException("service");
            return new EftProcessor(service, gateway ?? new CardGatewayClient(service.HostIpAddress, service.HostPort));
        }
    }

    /// <summary>
    /// Checks a request against the merchant account, sends it through the gateway and turns
    /// the gateway's answer into an EftResponce.
    /// </summary>
    internal class EftProcessor : IEftProcessor
    {
        private readonly EftService _service;
        private readonly ICardGateway _gateway;

        public EftProcessor(EftService service, ICardGateway gateway)
        {
            _service = service;
            _gateway = gateway;
        }

        public EftResponce Process(EftRequest request, bool waitForResult)
        {
            if (request == null) throw new ArgumentNullException("request");
            EftResponce response = new EftResponce();

            switch (request.Operation)
            {
                case EftOperationType.AccessToken:
                    if (string.IsNullOrWhiteSpace(_service.AuthToken))
                        response.AddError(EftErrorSeverity.Blocking, "The auth token is missing.");
                    if (string.IsNullOrWhiteSpace(_service.ClientGuid))
                        response.AddError(EftErrorSeverity.Blocking, "The client GUID is missing.");
                    if (_service.IntegrationType != IntegrationType.KeyStore)
                        response.AddError(EftErrorSeverity.Blocking, "An access token is issued for key-store integration only.");
                    if (response.Errors.Count > 0) return response;

                    GatewayReply reply = _gateway.RequestAccessToken(_service.AuthToken, _service.ClientGuid,
                        request.TerminalId, request.TransactionId);
                    if (reply.Approved)
                    {
                        response.AccessToken = reply.AccessToken;
                        response.Status = EftOperationStatus.Success;
                    }
                    else
                    {
                        response.AddError(EftErrorSeverity.Blocking, reply.Message);
                    }
                    return response;

                default:
                    response.AddError(EftErrorSeverity.Critical,
                        "The back office does not carry out " + request.Operation + " requests.");
                    return response;
            }
        }
    }
}
