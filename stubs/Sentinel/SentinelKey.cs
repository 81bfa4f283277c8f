// Stand-in for the Sentinel key SDK's SentinelKey class (the USB licence key that
// Velreto.Client.USB.UsbKeys reads the user number from). No key is here: the licence call
// always refuses, and reads and writes refuse with it, so no key logs anyone in.
public partial class SentinelKey
{
    /// <summary>Status returned by every call: no key answered.</summary>
    public const uint SP_UNIT_NOT_FOUND = 1;

    public uint SFNTGetLicense(uint developerID, byte[] softwareKey, uint licenseID, int flags)
    {
        return SP_UNIT_NOT_FOUND;
    }

    public uint SFNTReadInteger(uint address, out uint value)
    {
        value = 0;
        return SP_UNIT_NOT_FOUND;
    }

    public uint SFNTWriteInteger(uint address, uint value, uint writePassword)
    {
        return SP_UNIT_NOT_FOUND;
    }

    public uint SFNTReleaseLicense()
    {
        return SP_UNIT_NOT_FOUND;
    }
}
