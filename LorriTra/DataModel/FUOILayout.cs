/*
 * Holds a set of layout settings: four image paths, a package name and an account ID as strings, a
 * display flag, a popup flag and one integer amount. It is a pure data record with no logic. Each
 * value sits in a Unity-serialized private field behind a property that protobuf-net writes under
 * tags 1 to 9. The class adds only a null-test bool conversion and storage for unknown protobuf
 * fields.
 */
using UnityEngine;
using System;
using ProtoBuf;
using System.ComponentModel;

namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FUOILayout")]
  public partial class FUOILayout : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Unity stores the private field and protobuf-net the property. The initializer and
    /// DefaultValue must stay equal, since "" is skipped on write and an absent field reads back as
    /// the initializer value.
    /// </summary>
    [UnityEngine.SerializeField]
    private string _instagramTopLeftPortraitImagePath = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instagramTopLeftPortraitImagePath", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string instagramTopLeftPortraitImagePath {
      get { return _instagramTopLeftPortraitImagePath; }
      set { _instagramTopLeftPortraitImagePath = value; }
    }

    [UnityEngine.SerializeField]
    private string _instagramTSAccountImagePath = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instagramTSAccountImagePath", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string instagramTSAccountImagePath {
      get { return _instagramTSAccountImagePath; }
      set { _instagramTSAccountImagePath = value; }
    }

    [UnityEngine.SerializeField]
    private string _instagramVerifiedAccountImagePath = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instagramVerifiedAccountImagePath", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string instagramVerifiedAccountImagePath {
      get { return _instagramVerifiedAccountImagePath; }
      set { _instagramVerifiedAccountImagePath = value; }
    }

    /// <summary>
    /// false is the DefaultValue and is omitted on write, so an explicit false and a missing field
    /// cannot be told apart after a read.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _instagramVerifiedAccountImageDisplay = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"instagramVerifiedAccountImageDisplay", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool instagramVerifiedAccountImageDisplay {
      get { return _instagramVerifiedAccountImageDisplay; }
      set { _instagramVerifiedAccountImageDisplay = value; }
    }

    [UnityEngine.SerializeField]
    private string _instagramBenefitsImagePath = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"instagramBenefitsImagePath", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string instagramBenefitsImagePath {
      get { return _instagramBenefitsImagePath; }
      set { _instagramBenefitsImagePath = value; }
    }

    [UnityEngine.SerializeField]
    private string _instagramPackageName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"instagramPackageName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string instagramPackageName {
      get { return _instagramPackageName; }
      set { _instagramPackageName = value; }
    }

    /// <summary>
    /// Kept as a plain string, so nothing here checks its format; an empty value is not written.
    /// </summary>
    [UnityEngine.SerializeField]
    private string _instagramAccountID = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"instagramAccountID", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string instagramAccountID {
      get { return _instagramAccountID; }
      set { _instagramAccountID = value; }
    }

    /// <summary>
    /// TwosComplement varint: 0 is skipped as the default, and a negative amount would take ten
    /// bytes; nothing here limits its range.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _firstFollowHCAmount = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"firstFollowHCAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int firstFollowHCAmount {
      get { return _firstFollowHCAmount; }
      set { _firstFollowHCAmount = value; }
    }

    [UnityEngine.SerializeField]
    private bool _settingsDisplayThePopup = default(bool);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"settingsDisplayThePopup", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool settingsDisplayThePopup {
      get { return _settingsDisplayThePopup; }
      set { _settingsDisplayThePopup = value; }
    }

    /// <summary>
    /// Allows if (layout) as a null check; any non-null instance tests true, even one with all
    /// defaults.
    /// </summary>
    public static implicit operator bool(FUOILayout exists) {
      return exists != null;
    }

    /// <summary>
    /// Holds fields with tags other than 1 to 9 found while reading, so they are written back out
    /// unchanged; it is created lazily by GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
