/*
 * Plain data records for payment setup: a pay channel entry holding its identifiers, state, type
 * and keys, plus the products sold through it. Every value, including prices and dates, is kept as
 * a string.
 */
using System.Collections.Generic;

namespace Platform
{
    public class PayChanelInfo
    {
        public string createTime;
        public string gId;
        public string pcId;
        public string pcState;
        public string publicKey;
        public string payType;
        public string appId;
        public string payChannel;
        public string secretKey;
    
        /// <summary>
        /// Products offered by this channel; it stays null until assigned.
        /// </summary>
        public List<PayChannelProductInfo> PayChannelProductInfo;
    }

    public class PayChannelProductInfo
    {
        public string gpId;
        public string payChannel;
        public string productCreateDate;
        public string productDefaultCurrency;
        public string productDefaultPrice;
        public string productId;
        public string productName;
        public string productPoint;
        public string productState;
        public string productType;
    }
}
