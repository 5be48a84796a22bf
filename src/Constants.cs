/*
 * Holds bit-flag and option constants named for A12010, plus helpers that pin managed byte arrays
 * so native calls can read or write UTF-8 text through a raw pointer. A buffer is created pinned,
 * its pointer is passed to native code and its contents are decoded, and then it must be freed to
 * release the pin. GetDeviceName runs that whole sequence for a device-information call.
 */
using System;
using System.Runtime.InteropServices;
using A10024_DDA.LanguageSupport;
using System.Management;

public class A12010_Constants
{
    public const int BAYER_IFLAG_CAPABILITIES_MASK   = 0x00_0000_0f;
    public const int BAYER_IFLAG_BG_ONLY             = 0;
    public const int BAYER_IFLAG_MEDTRONIC_CAPABLE   = 0x00_0000_01;
    public const int BAYER_IFLAG_MEDTRONIC_LINKED    = 0x00_0000_02;
    /// <summary>
    /// Control flags keep a data range in the low four bits and a command in bits 4 to 7, so both
    /// fit in one value. For example, 30 days plus pump extraction is 0x02 | 0x10 = 0x12, and
    /// masking gives 0x02 and 0x10 back.
    /// </summary>
    public const int BAYER_CFLAG_DATA_RANGE_MASK     = 0x00_0000_0f; 
    public const int BAYER_CFLAG_DATA_RANGE_ALL      = 0;
    public const int BAYER_CFLAG_DATA_RANGE_14_DAYS  = 0x00_0000_01;
    public const int BAYER_CFLAG_DATA_RANGE_30_DAYS  = 0x00_0000_02;
    
    public const int BAYER_CFLAG_CMD_MASK                 = 0x00_0000_f0;
    public const int BAYER_CFLAG_CMD_EXTRACT_BG_DEVICE    = 0;
    public const int BAYER_CFLAG_CMD_EXTRACT_PUMP         = 0x00_0000_10;
    public const int BAYER_CFLAG_CMD_EXTRACT_SET_TIME     = 0x00_0000_20;
    
    public const int A12010_OPTION_DEVICE_CAPABILITES = 0x00_12_0101;
    public const int A12010_OPTION_SET_CONTROL_FLAGS  = 0x00_12_0102;
    
} ;

public class UTF8MemoryBuffer
{
    public byte[] buffer;
    public IntPtr pointer_to_buffer;
    /// <summary>
    /// Keeps buffer at a fixed address; pointer_to_buffer is valid only until this handle is freed.
    /// </summary>
    public GCHandle buffer_handle;
}

public static class Functions
{
    public static UTF8MemoryBuffer CreateUTF8MemoryBuffer(uint size)
    {
        var buf = new UTF8MemoryBuffer();
        // A size of 0 selects a default of 1024 bytes. New arrays are zero-filled, which lets
        // GetUTF8MemoryBufferString trim the unused tail.
        if (size == 0)
        {
            buf.buffer = new byte[1024];
        }
        else
        {
            buf.buffer = new byte[size];
        }

        buf.buffer_handle = GCHandle.Alloc(buf.buffer, GCHandleType.Pinned);
        buf.pointer_to_buffer = buf.buffer_handle.AddrOfPinnedObject();
        return buf;
    }

    public static UTF8MemoryBuffer CreateUTF8MemoryBufferWithString(string text)
    {
        var buf = new UTF8MemoryBuffer();

        // The cut counts UTF-16 characters, not bytes, so the encoded buffer can exceed 1024
        // bytes. It holds exactly the encoded bytes, with no terminating zero added.
        if (text.Length > 1024)
        {
            text = text.Substring(0, 1024); // just in case
        }
		
        buf.buffer = System.Text.Encoding.UTF8.GetBytes(text);
        
        buf.buffer_handle = GCHandle.Alloc(buf.buffer, GCHandleType.Pinned);
        buf.pointer_to_buffer = buf.buffer_handle.AddrOfPinnedObject();
        return buf;
    }

    public static string GetUTF8MemoryBufferString(UTF8MemoryBuffer buf)
    {
        // Decodes the whole array and strips trailing zero bytes, so a 1024-byte buffer holding
        // "abc" yields "abc".
        return System.Text.Encoding.UTF8.GetString(buf.buffer).TrimEnd('\0');
    }

    public static void FreeUTF8MemoryBuffer(ref UTF8MemoryBuffer buf)
    {
        buf.buffer_handle.Free();
        // Nulls the caller's reference so the unpinned buffer is not used again through it.
        buf = null;
    }

    public static string GetDeviceName()
    {
        UTF8MemoryBuffer vendor_info_buf = CreateUTF8MemoryBuffer(0);
        UTF8MemoryBuffer model_info_buf = CreateUTF8MemoryBuffer(0);
        // Both buffers are 1024 bytes. Only the vendor text is returned, and the model text is
        // discarded when its buffer is freed.
        A10010_DLL.SoftwareTransmitter.STLGetDeviceInformation(vendor_info_buf.pointer_to_buffer, model_info_buf.pointer_to_buffer);
        string vendor_info_string = GetUTF8MemoryBufferString(vendor_info_buf);
        FreeUTF8MemoryBuffer(ref vendor_info_buf);
        FreeUTF8MemoryBuffer(ref model_info_buf);
        return vendor_info_string;
    }
}
