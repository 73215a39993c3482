public enum DeviceQualityLevel { Low, Medium, High }

public static class QualitySetting
{
    //设备未检测时按高画质
    public static DeviceQualityLevel deviceQualityLevel = DeviceQualityLevel.High;
}
