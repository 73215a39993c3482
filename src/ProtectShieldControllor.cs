public class ProtectShieldControllor
{
    public static void GetGiftPayCallBack()
    {
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Shield, 5);
    }
}
