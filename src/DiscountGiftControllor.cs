public class DiscountGiftControllor
{
    public static void GetGiftPayCallBack()
    {
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Jewel, 100);
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Coin, 50000);
    }
}
