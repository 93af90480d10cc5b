/*
 * Holds the merchant account (EftService) and the single request (EftRequest) that EftProcessor
 * works with, plus the enums that set their modes. The processor reads AuthToken, ClientGuid and
 * IntegrationType from the account and passes the request's TerminalId and TransactionId to the
 * gateway. When no gateway is given, EftFactory builds one from HostIpAddress and HostPort.
 */
using MELDADEX.RMSPOP.Forms;

namespace Eft.ATS.Common
{
    public enum EftGatewayControl
    {
        POS = 0,
    }

    public enum EftOperationType
    {
        /// <summary>
        /// This is the one operation EftProcessor.Process handles; any other operation value gets
        /// back a critical error.
        /// </summary>
        AccessToken = 0,
    }

    public enum EftRequestSource
    {
        POS = 0,
    }

    public enum IntegrationType
    {
        Direct = 0,
        /// <summary>
        /// Access-token requests are refused unless the account is set to KeyStore.
        /// </summary>
        KeyStore = 1,
    }

    /// <summary>
    /// The merchant's account at the card processor, as the payment profile holds it.
    /// </summary>
    public class EftService
    {
        public EftProcessorType ServiceType { get; set; }
        public string MerchantId { get; set; }
        public string DestinationZipCode { get; set; }
        public string APISerialNumber { get; set; }
        public string APISerialPassword { get; set; }
        public string GlobalMerchantId { get; set; }
        public string GlobalAPISerialNumber { get; set; }
        public string GlobalAPISerialPassword { get; set; }
        public string HostIpAddress { get; set; }
        public int HostPort { get; set; }
        public bool GlobalToken { get; set; }
        public string AuthToken { get; set; }
        public string ClientGuid { get; set; }
        public bool IsAccessToken { get; set; }
        public IntegrationType IntegrationType { get; set; }
    }

    /// <summary>
    /// One request to the card processor.
    /// </summary>
    public class EftRequest
    {
        public EftGatewayControl DeviceMode { get; set; }
        public EftOperationType Operation { get; set; }
        public EftRequestSource Source { get; set; }
        public string TransactionId { get; set; }
        public string TerminalId { get; set; }
    }
}
