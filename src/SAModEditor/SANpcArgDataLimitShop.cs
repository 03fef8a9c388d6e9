namespace SAModEditor
{
    /// <summary>
    /// Limit shop fields; no Save or Load override or grid attributes are defined in this class.
    /// </summary>
    public class SANpcArgDataLimitShop : SANpcArgData
    {
        // 购买 文本
        public short buyMsg = -1;
        // 贩卖文本 
        public short sellMsg = -1;
        // 文本
        public short mainMsg = -1;
        // 贩卖文本
        public short sellMainMsg = -1;
        // 其他文本
        public short otherMsg = -1;
        // 提示文本
        public short hintMsg = -1;
        // 只贩卖文本
        public short sellOnlyMsg = -1;
        // 内信头文本
        public short stoneMsg = -1;
        // 内信结束文本
        public short realyMsg = -1;

        // 商品 价格倍率
        public float sellRate;
        // 商品特殊倍率
        public float specialRate;

        // 道具列表
        public SANpcArgDataShopItem limit = new SANpcArgDataShopItem();
    }
}
