#pragma warning disable 1591

namespace MB_TB_DataModel_Thrift
{
  using System;
	using System.Text;
	using Thrift;
	using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Transport;
  
  /// <summary>
  /// Global informations about the terminal
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public partial class Terminal_info : TBase
  {
    private Sensor_type _sensor_type;
    private string _firmware_version;
    private Product_type _product_type;
    private string _product_name;
    private bool _is_CBI_supported;
    private bool _is_MSI_supported;
    private bool _is_FVP_supported;
    private bool _is_iclass_supported;
    private bool _is_mifare_desfire_supported;
    private bool _is_prox_supported;
    private bool _is_face_camera_supported;
    private bool _is_screen_supported;
    private bool _is_sd_card_detected;
    private long _sd_card_capacity_in_bytes;
    private long _sd_card_free_space_in_bytes;
    private long _internal_memory_capacity_in_bytes;
    private long _internal_memory_free_space_in_bytes;

    public Sensor_type Sensor_type
    {
      get
      {
        return _sensor_type;
      }
      set
      {
        __isset.sensor_type = true;
        this._sensor_type = value;
      }
    }

    public string Firmware_version
    {
      get
      {
        return _firmware_version;
      }
      set
      {
        __isset.firmware_version = true;
        this._firmware_version = value;
      }
    }

    public Product_type Product_type
    {
      get
      {
        return _product_type;
      }
      set
      {
        __isset.product_type = true;
        this._product_type = value;
      }
    }

    public string Product_name
    {
      get
      {
        return _product_name;
      }
      set
      {
        __isset.product_name = true;
        this._product_name = value;
      }
    }

    public bool Is_CBI_supported
    {
      get
      {
        return _is_CBI_supported;
      }
      set
      {
        __isset.is_CBI_supported = true;
        this._is_CBI_supported = value;
      }
    }

    public bool Is_MSI_supported
    {
      get
      {
        return _is_MSI_supported;
      }
      set
      {
        __isset.is_MSI_supported = true;
        this._is_MSI_supported = value;
      }
    }

    public bool Is_FVP_supported
    {
      get
      {
        return _is_FVP_supported;
      }
      set
      {
        __isset.is_FVP_supported = true;
        this._is_FVP_supported = value;
      }
    }

    public bool Is_iclass_supported
    {
      get
      {
        return _is_iclass_supported;
      }
      set
      {
        __isset.is_iclass_supported = true;
        this._is_iclass_supported = value;
      }
    }

    public bool Is_mifare_desfire_supported
    {
      get
      {
        return _is_mifare_desfire_supported;
      }
      set
      {
        __isset.is_mifare_desfire_supported = true;
        this._is_mifare_desfire_supported = value;
      }
    }

    public bool Is_prox_supported
    {
      get
      {
        return _is_prox_supported;
      }
      set
      {
        __isset.is_prox_supported = true;
        this._is_prox_supported = value;
      }
    }

    public bool Is_face_camera_supported
    {
      get
      {
        return _is_face_camera_supported;
      }
      set
      {
        __isset.is_face_camera_supported = true;
        this._is_face_camera_supported = value;
      }
    }

    public bool Is_screen_supported
    {
      get
      {
        return _is_screen_supported;
      }
      set
      {
        __isset.is_screen_supported = true;
        this._is_screen_supported = value;
      }
    }

    public bool Is_sd_card_detected
    {
      get
      {
        return _is_sd_card_detected;
      }
      set
      {
        __isset.is_sd_card_detected = true;
        this._is_sd_card_detected = value;
      }
    }

    public long Sd_card_capacity_in_bytes
    {
      get
      {
        return _sd_card_capacity_in_bytes;
      }
      set
      {
        __isset.sd_card_capacity_in_bytes = true;
        this._sd_card_capacity_in_bytes = value;
      }
    }

    public long Sd_card_free_space_in_bytes
    {
      get
      {
        return _sd_card_free_space_in_bytes;
      }
      set
      {
        __isset.sd_card_free_space_in_bytes = true;
        this._sd_card_free_space_in_bytes = value;
      }
    }

    public long Internal_memory_capacity_in_bytes
    {
      get
      {
        return _internal_memory_capacity_in_bytes;
      }
      set
      {
        __isset.internal_memory_capacity_in_bytes = true;
        this._internal_memory_capacity_in_bytes = value;
      }
    }

    public long Internal_memory_free_space_in_bytes
    {
      get
      {
        return _internal_memory_free_space_in_bytes;
      }
      set
      {
        __isset.internal_memory_free_space_in_bytes = true;
        this._internal_memory_free_space_in_bytes = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool sensor_type;
      public bool firmware_version;
      public bool product_type;
      public bool product_name;
      public bool is_CBI_supported;
      public bool is_MSI_supported;
      public bool is_FVP_supported;
      public bool is_iclass_supported;
      public bool is_mifare_desfire_supported;
      public bool is_prox_supported;
      public bool is_face_camera_supported;
      public bool is_screen_supported;
      public bool is_sd_card_detected;
      public bool sd_card_capacity_in_bytes;
      public bool sd_card_free_space_in_bytes;
      public bool internal_memory_capacity_in_bytes;
      public bool internal_memory_free_space_in_bytes;
    }

    public Terminal_info() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Sensor_type = (Sensor_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Firmware_version = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Product_type = (Product_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Product_name = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Bool) {
              Is_CBI_supported = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Bool) {
              Is_MSI_supported = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              Is_FVP_supported = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Bool) {
              Is_iclass_supported = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Bool) {
              Is_mifare_desfire_supported = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Bool) {
              Is_prox_supported = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Bool) {
              Is_face_camera_supported = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Bool) {
              Is_screen_supported = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Bool) {
              Is_sd_card_detected = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I64) {
              Sd_card_capacity_in_bytes = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I64) {
              Sd_card_free_space_in_bytes = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I64) {
              Internal_memory_capacity_in_bytes = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I64) {
              Internal_memory_free_space_in_bytes = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Terminal_info");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.sensor_type) {
        field.Name = "sensor_type";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Sensor_type);
        oprot.WriteFieldEnd();
      }
      if (Firmware_version != null && __isset.firmware_version) {
        field.Name = "firmware_version";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Firmware_version);
        oprot.WriteFieldEnd();
      }
      if (__isset.product_type) {
        field.Name = "product_type";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Product_type);
        oprot.WriteFieldEnd();
      }
      if (Product_name != null && __isset.product_name) {
        field.Name = "product_name";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Product_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_CBI_supported) {
        field.Name = "is_CBI_supported";
        field.Type = TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_CBI_supported);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_MSI_supported) {
        field.Name = "is_MSI_supported";
        field.Type = TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_MSI_supported);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_FVP_supported) {
        field.Name = "is_FVP_supported";
        field.Type = TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_FVP_supported);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_iclass_supported) {
        field.Name = "is_iclass_supported";
        field.Type = TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_iclass_supported);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_mifare_desfire_supported) {
        field.Name = "is_mifare_desfire_supported";
        field.Type = TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_mifare_desfire_supported);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_prox_supported) {
        field.Name = "is_prox_supported";
        field.Type = TType.Bool;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_prox_supported);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_face_camera_supported) {
        field.Name = "is_face_camera_supported";
        field.Type = TType.Bool;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_face_camera_supported);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_screen_supported) {
        field.Name = "is_screen_supported";
        field.Type = TType.Bool;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_screen_supported);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_sd_card_detected) {
        field.Name = "is_sd_card_detected";
        field.Type = TType.Bool;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_sd_card_detected);
        oprot.WriteFieldEnd();
      }
      if (__isset.sd_card_capacity_in_bytes) {
        field.Name = "sd_card_capacity_in_bytes";
        field.Type = TType.I64;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Sd_card_capacity_in_bytes);
        oprot.WriteFieldEnd();
      }
      if (__isset.sd_card_free_space_in_bytes) {
        field.Name = "sd_card_free_space_in_bytes";
        field.Type = TType.I64;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Sd_card_free_space_in_bytes);
        oprot.WriteFieldEnd();
      }
      if (__isset.internal_memory_capacity_in_bytes) {
        field.Name = "internal_memory_capacity_in_bytes";
        field.Type = TType.I64;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Internal_memory_capacity_in_bytes);
        oprot.WriteFieldEnd();
      }
      if (__isset.internal_memory_free_space_in_bytes) {
        field.Name = "internal_memory_free_space_in_bytes";
        field.Type = TType.I64;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Internal_memory_free_space_in_bytes);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Terminal_info(");
      bool __first = true;
      if (__isset.sensor_type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sensor_type: ");
        __sb.Append(Sensor_type);
      }
      if (Firmware_version != null && __isset.firmware_version) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Firmware_version: ");
        __sb.Append(Firmware_version);
      }
      if (__isset.product_type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Product_type: ");
        __sb.Append(Product_type);
      }
      if (Product_name != null && __isset.product_name) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Product_name: ");
        __sb.Append(Product_name);
      }
      if (__isset.is_CBI_supported) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Is_CBI_supported: ");
        __sb.Append(Is_CBI_supported);
      }
      if (__isset.is_MSI_supported) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Is_MSI_supported: ");
        __sb.Append(Is_MSI_supported);
      }
      if (__isset.is_FVP_supported) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Is_FVP_supported: ");
        __sb.Append(Is_FVP_supported);
      }
      if (__isset.is_iclass_supported) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Is_iclass_supported: ");
        __sb.Append(Is_iclass_supported);
      }
      if (__isset.is_mifare_desfire_supported) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Is_mifare_desfire_supported: ");
        __sb.Append(Is_mifare_desfire_supported);
      }
      if (__isset.is_prox_supported) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Is_prox_supported: ");
        __sb.Append(Is_prox_supported);
      }
      if (__isset.is_face_camera_supported) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Is_face_camera_supported: ");
        __sb.Append(Is_face_camera_supported);
      }
      if (__isset.is_screen_supported) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Is_screen_supported: ");
        __sb.Append(Is_screen_supported);
      }
      if (__isset.is_sd_card_detected) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Is_sd_card_detected: ");
        __sb.Append(Is_sd_card_detected);
      }
      if (__isset.sd_card_capacity_in_bytes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sd_card_capacity_in_bytes: ");
        __sb.Append(Sd_card_capacity_in_bytes);
      }
      if (__isset.sd_card_free_space_in_bytes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sd_card_free_space_in_bytes: ");
        __sb.Append(Sd_card_free_space_in_bytes);
      }
      if (__isset.internal_memory_capacity_in_bytes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Internal_memory_capacity_in_bytes: ");
        __sb.Append(Internal_memory_capacity_in_bytes);
      }
      if (__isset.internal_memory_free_space_in_bytes) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Internal_memory_free_space_in_bytes: ");
        __sb.Append(Internal_memory_free_space_in_bytes);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#pragma warning restore 1591
