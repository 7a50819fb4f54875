#:project ../src/NewtonsoftJson.csproj
using NewtonsoftJson;

if (args.Length == 0)
{
    Console.WriteLine(SoftReg.GetMNum());
}
else if (args[0] == "encrypt")
{
    Console.WriteLine(new Crypto3DES().Encrypt3DES(args[1]));
}
else if (args[0] == "decrypt")
{
    Console.WriteLine(new Crypto3DES().DESDecoding(args[1]));
}
