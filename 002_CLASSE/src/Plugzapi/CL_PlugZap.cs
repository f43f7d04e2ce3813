/*
 * Text message request with target phone, message and the delays delayMessage and delayTyping;
 * response holds the zaapId, messageId and Id returned for it.
 */
namespace CLASSE.Plugzapi
{
    public class CL_PlugZap
    {
        public string phone { get; set; }
        public string message { get; set; }
        public int delayMessage { get; set; }
        public int delayTyping { get; set; }
        public responseSendText response { get; set; }

        public class responseSendText
        {
            public string zaapId { get; set; }
            public string messageId { get; set; }
            public string Id { get; set; }
        }
    }
}
