using System;
using System.Security.Cryptography;
using System.Text;
using NewtonsoftJson;
using Xunit;

public class SecurityTests
{
    [Fact]
    public void MachineNumberIsMd5OfCpuDiskAndSalt()
    {
        byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(SoftReg.GetCpu() + SoftReg.GetDiskVolumeSerialNumber() + "YOUR_SALT"));
        Assert.Equal(Convert.ToHexString(hash), SoftReg.GetMNum());
    }

    [Fact]
    public void Md5IsUpperCaseHex()
    {
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", SoftReg.GetMd5("abc"));
    }

    [Fact]
    public void EncryptsAndDecryptsBack()
    {
        Crypto3DES des = new Crypto3DES();
        Assert.Equal("/j4J6BwdrJo=", des.Encrypt3DES("hello"));
        Assert.Equal("hello\0\0\0", des.DESDecoding("/j4J6BwdrJo="));
    }

    [Fact]
    public void FailuresGiveErrorTexts()
    {
        Crypto3DES des = new Crypto3DES();
        Assert.Equal("错误", des.Encrypt3DES(null));
        Assert.Equal("error", des.DESDecoding("not base64"));
    }
}
