public static class IDTool
{
    //角色id = 种类 * 100 + 等级
    public static int GetModelType(int id) => id / 100;
}
