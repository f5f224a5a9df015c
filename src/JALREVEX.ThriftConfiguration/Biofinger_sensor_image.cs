/*
 * Holds one fingerprint sensor image and converts it to and from the Thrift wire format. The image
 * is described by six required values (pixel width and height, horizontal and vertical dpi, a
 * compression type and the raw bytes, field IDs 1–6) and three optional ones (IDs 7–9). Read
 * accepts fields in any order and throws if a required one never arrives. Write always emits IDs
 * 1–6, but emits 7–9 only when their flags in __isset are true. Those flags are set by the
 * optional properties' setters, so assigning a value, or reading it from the wire, is what makes
 * Write and ToString include it.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  [Serializable]
  public class Biofinger_sensor_image : TBase
  {
    /// <summary>
    /// These backing fields exist so the setters below can record in __isset that a value was
    /// supplied.
    /// </summary>
    private sbyte _bits_per_pixel;
    private sbyte _finger_number;
    private Biofinger_consolidation_status _consolidation_status;

    /// <summary>
    /// Required field 1. Write emits it even when it was never assigned, so an object built with
    /// the parameterless constructor writes 0.
    /// </summary>
    public int Width_in_pix { get; set; }

    public int Height_in_pix { get; set; }

    public int Horizontal_resol_dpi { get; set; }

    public int Vertical_resol_dpi { get; set; }

    /// <summary>
    /// 
    /// <seealso cref="Biofinger_compression_type"/>
    /// </summary>
    public Biofinger_compression_type Compression_type { get; set; }

    /// <summary>
    /// Required field 6. It is sent with the Thrift binary encoding, which uses the String wire
    /// type.
    /// </summary>
    public byte[] Image_data { get; set; }

    public sbyte Bits_per_pixel
    {
      get
      {
        return _bits_per_pixel;
      }
      set
      {
        // Any assignment marks the field present, even 0. This setter never clears the flag; only
        // writing false to __isset.bits_per_pixel does that.
        __isset.bits_per_pixel = true;
        this._bits_per_pixel = value;
      }
    }

    public sbyte Finger_number
    {
      get
      {
        return _finger_number;
      }
      set
      {
        __isset.finger_number = true;
        this._finger_number = value;
      }
    }

    /// <summary>
    /// 
    /// <seealso cref="Biofinger_consolidation_status"/>
    /// </summary>
    public Biofinger_consolidation_status Consolidation_status
    {
      get
      {
        return _consolidation_status;
      }
      set
      {
        __isset.consolidation_status = true;
        this._consolidation_status = value;
      }
    }


    /// <summary>
    /// A public value-type field, so callers can read or reset individual flags in place. Only the
    /// three optional fields have flags here, and Write and ToString consult them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bits_per_pixel;
      public bool finger_number;
      public bool consolidation_status;
    }

    /// <summary>
    /// Leaves the required values at their defaults (0, the enum's zero value, and a null
    /// Image_data) and every __isset flag false. Read can then fill it.
    /// </summary>
    public Biofinger_sensor_image() {
    }

    /// <summary>
    /// Sets only the six required values, so the optional fields stay unflagged and Write omits
    /// them until they are assigned.
    /// </summary>
    public Biofinger_sensor_image(int width_in_pix, int height_in_pix, int horizontal_resol_dpi, int vertical_resol_dpi, Biofinger_compression_type compression_type, byte[] image_data) : this() {
      this.Width_in_pix = width_in_pix;
      this.Height_in_pix = height_in_pix;
      this.Horizontal_resol_dpi = horizontal_resol_dpi;
      this.Vertical_resol_dpi = vertical_resol_dpi;
      this.Compression_type = compression_type;
      this.Image_data = image_data;
    }

    public void Read (TProtocol iprot)
    {
      // These flags live only for this call and track whether each required field was seen. They
      // are not kept on the object.
      bool isset_width_in_pix = false;
      bool isset_height_in_pix = false;
      bool isset_horizontal_resol_dpi = false;
      bool isset_vertical_resol_dpi = false;
      bool isset_compression_type = false;
      bool isset_image_data = false;
      TField field;
      iprot.ReadStructBegin();
      // Reads until the Stop marker. If an ID appears twice, the later value overwrites the
      // earlier one.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // If the ID matches but the wire type does not, the value is skipped rather than read.
            // The required flag then stays false, so the checks after the loop throw.
            if (field.Type == TType.I32) {
              Width_in_pix = iprot.ReadI32();
              isset_width_in_pix = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Height_in_pix = iprot.ReadI32();
              isset_height_in_pix = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Horizontal_resol_dpi = iprot.ReadI32();
              isset_horizontal_resol_dpi = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Vertical_resol_dpi = iprot.ReadI32();
              isset_vertical_resol_dpi = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              // The int is cast to the enum without a range check, so an undefined number is
              // stored as is.
              Compression_type = (Biofinger_compression_type)iprot.ReadI32();
              isset_compression_type = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Image_data = iprot.ReadBinary();
              isset_image_data = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Byte) {
              // Optional fields need no local flag because the property setter sets __isset. Read
              // never clears __isset first, so on a reused object, flags set earlier stay true
              // even if this stream lacks those fields.
              Bits_per_pixel = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Byte) {
              Finger_number = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              Consolidation_status = (Biofinger_consolidation_status)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a struct that carries extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Presence is checked only after the struct end. For example, a stream holding IDs 1–5 and
      // then Stop passes the first five checks and throws INVALID_DATA at the image_data check,
      // with the five values already assigned.
      if (!isset_width_in_pix)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_height_in_pix)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_horizontal_resol_dpi)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_vertical_resol_dpi)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_compression_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_image_data)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Biofinger_sensor_image");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused, and its name, type and ID are overwritten before each
      // WriteFieldBegin.
      TField field = new TField();
      field.Name = "width_in_pix";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Width_in_pix);
      oprot.WriteFieldEnd();
      field.Name = "height_in_pix";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Height_in_pix);
      oprot.WriteFieldEnd();
      field.Name = "horizontal_resol_dpi";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Horizontal_resol_dpi);
      oprot.WriteFieldEnd();
      field.Name = "vertical_resol_dpi";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Vertical_resol_dpi);
      oprot.WriteFieldEnd();
      field.Name = "compression_type";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      // Enums are written as their underlying int, which is how Read casts them back.
      oprot.WriteI32((int)Compression_type);
      oprot.WriteFieldEnd();
      field.Name = "image_data";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBinary(Image_data);
      oprot.WriteFieldEnd();
      // Optional fields are written only when flagged, so an unset 0 is never sent.
      if (__isset.bits_per_pixel) {
        field.Name = "bits_per_pixel";
        field.Type = TType.Byte;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Bits_per_pixel);
        oprot.WriteFieldEnd();
      }
      if (__isset.finger_number) {
        field.Name = "finger_number";
        field.Type = TType.Byte;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Finger_number);
        oprot.WriteFieldEnd();
      }
      if (__isset.consolidation_status) {
        field.Name = "consolidation_status";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Consolidation_status);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Always prints the six required values. Image_data goes through StringBuilder.Append(object),
    /// which gives the array's type name rather than its bytes.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Biofinger_sensor_image(");
      __sb.Append(", Width_in_pix: ");
      __sb.Append(Width_in_pix);
      __sb.Append(", Height_in_pix: ");
      __sb.Append(Height_in_pix);
      __sb.Append(", Horizontal_resol_dpi: ");
      __sb.Append(Horizontal_resol_dpi);
      __sb.Append(", Vertical_resol_dpi: ");
      __sb.Append(Vertical_resol_dpi);
      __sb.Append(", Compression_type: ");
      __sb.Append(Compression_type);
      __sb.Append(", Image_data: ");
      __sb.Append(Image_data);
      if (__isset.bits_per_pixel) {
        __sb.Append(", Bits_per_pixel: ");
        __sb.Append(Bits_per_pixel);
      }
      if (__isset.finger_number) {
        __sb.Append(", Finger_number: ");
        __sb.Append(Finger_number);
      }
      if (__isset.consolidation_status) {
        __sb.Append(", Consolidation_status: ");
        __sb.Append(Consolidation_status);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
