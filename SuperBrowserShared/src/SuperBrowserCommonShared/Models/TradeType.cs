namespace SuperBrowserCommonShared.Models
{
    /// <summary>
    /// The payment channel of a trade, as WndowHelper passes it to PayModel.Pay: 0 pays through
    /// Alipay, any other value through WeChat.
    /// </summary>
    public enum TradeType
    {
        PAY_TYPE_ALI = 0,
        PAY_TYPE_WECHAT = 1,
    }
}
