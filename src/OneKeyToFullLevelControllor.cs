public class OneKeyToFullLevelControllor
{
    public static readonly OneKeyToFullLevelControllor Instance = new OneKeyToFullLevelControllor();
    public const int MaxLevel = 30;//角色最高等级

    //一键满级: 已拥有的角色全部升到最高等级
    public void PayCallBack()
    {
        foreach (int id in PlayerData.Instance.GetModelState())
        {
            PlayerData.Instance.UpdateModelState(IDTool.GetModelType(id) * 100 + MaxLevel);
        }
    }
}
