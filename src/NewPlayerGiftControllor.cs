public class NewPlayerGiftControllor
{
    public static void GetGiftPayCallBack()
    {
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Jewel, 50);
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Strength, 10);
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Coin, 10000);
    }
}
