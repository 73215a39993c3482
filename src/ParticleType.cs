//每个成员名即特效池中预制体的名字
public enum ParticleType
{
    GetCoin,
    GetJewel,
    LevelUp,
}
