/*
 * Holds the data for one step of a scripted match as 26 optional values: a step number, tactic
 * names, paired player and npc messages with Middle variants, highlight flags, an int duration, an
 * offset and float duration and speed values. The class has no logic of its own. Each value lives
 * in a private field that Unity serializes, and is exposed through a property that protobuf-net
 * reads and writes under tags 1 to 26. The only other members are a null-test conversion to bool
 * and storage for unrecognised protobuf fields.
 */
using UnityEngine;
using System;
using ProtoBuf;
using System.ComponentModel;

namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FTUEMatchScriptStep")]
  public partial class FTUEMatchScriptStep : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Unity serializes only this private field and protobuf-net only the property below. Renaming
    /// the field therefore loses Unity-stored values, while renaming the property leaves protobuf
    /// data readable, since the wire identifies members by tag number alone.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _simulatedStep = default(int);
    /// <summary>
    /// Tag 1 is this member's identity in serialized data, so it must not be changed or reused.
    /// Because 0 equals the DefaultValue, a step of 0 is not written and reads back as 0 from the
    /// initializer. TwosComplement writes any negative value as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"simulatedStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int simulatedStep {
      get { return _simulatedStep; }
      set { _simulatedStep = value; }
    }

    [UnityEngine.SerializeField]
    private bool _playerScored = default(bool);
    /// <summary>
    /// false matches the DefaultValue and is omitted on write, so a missing field and an explicit
    /// false read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerScored", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playerScored {
      get { return _playerScored; }
      set { _playerScored = value; }
    }

    /// <summary>
    /// The initializer and DefaultValue must both stay "". protobuf-net skips writing an empty
    /// string, and on read an absent field keeps the initializer value, so a mismatch would change
    /// saved empty strings. A null assigned through the setter is not written either and comes back
    /// as "".
    /// </summary>
    [UnityEngine.SerializeField]
    private string _playerTacticToPlay = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerTacticToPlay", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string playerTacticToPlay {
      get { return _playerTacticToPlay; }
      set { _playerTacticToPlay = value; }
    }

    [UnityEngine.SerializeField]
    private string _npcTacticPlayed = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"npcTacticPlayed", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string npcTacticPlayed {
      get { return _npcTacticPlayed; }
      set { _npcTacticPlayed = value; }
    }

    [UnityEngine.SerializeField]
    private string _playerTLIndicator = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"playerTLIndicator", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string playerTLIndicator {
      get { return _playerTLIndicator; }
      set { _playerTLIndicator = value; }
    }

    [UnityEngine.SerializeField]
    private string _npcTLIndicator = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"npcTLIndicator", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string npcTLIndicator {
      get { return _npcTLIndicator; }
      set { _npcTLIndicator = value; }
    }

    [UnityEngine.SerializeField]
    private string _playerMessage = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"playerMessage", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string playerMessage {
      get { return _playerMessage; }
      set { _playerMessage = value; }
    }

    [UnityEngine.SerializeField]
    private string _npcMessage = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"npcMessage", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string npcMessage {
      get { return _npcMessage; }
      set { _npcMessage = value; }
    }

    [UnityEngine.SerializeField]
    private string _tacticIcon = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tacticIcon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string tacticIcon {
      get { return _tacticIcon; }
      set { _tacticIcon = value; }
    }

    [UnityEngine.SerializeField]
    private string _playerTapToResumeMessage = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"playerTapToResumeMessage", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string playerTapToResumeMessage {
      get { return _playerTapToResumeMessage; }
      set { _playerTapToResumeMessage = value; }
    }

    [UnityEngine.SerializeField]
    private string _npcTapToResumeMessage = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"npcTapToResumeMessage", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string npcTapToResumeMessage {
      get { return _npcTapToResumeMessage; }
      set { _npcTapToResumeMessage = value; }
    }

    [UnityEngine.SerializeField]
    private bool _playerTLHighlighted = default(bool);
    /// <summary>
    /// Tags 12 to 16 are five independent highlight flags; nothing in this class stops several from
    /// being true on the same step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"playerTLHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playerTLHighlighted {
      get { return _playerTLHighlighted; }
      set { _playerTLHighlighted = value; }
    }

    [UnityEngine.SerializeField]
    private bool _npcTLHighlighted = default(bool);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"npcTLHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool npcTLHighlighted {
      get { return _npcTLHighlighted; }
      set { _npcTLHighlighted = value; }
    }

    [UnityEngine.SerializeField]
    private bool _playerTacticsHighlighted = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"playerTacticsHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playerTacticsHighlighted {
      get { return _playerTacticsHighlighted; }
      set { _playerTacticsHighlighted = value; }
    }

    [UnityEngine.SerializeField]
    private bool _npcTacticsHighlighted = default(bool);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"npcTacticsHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool npcTacticsHighlighted {
      get { return _npcTacticsHighlighted; }
      set { _npcTacticsHighlighted = value; }
    }

    [UnityEngine.SerializeField]
    private bool _playerScoresHighlighted = default(bool);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"playerScoresHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playerScoresHighlighted {
      get { return _playerScoresHighlighted; }
      set { _playerScoresHighlighted = value; }
    }

    [UnityEngine.SerializeField]
    private int _TLIndicatorDuration = default(int);
    /// <summary>
    /// Stored as a TwosComplement varint with 0 as the skipped default. Being an int, it cannot
    /// hold fractions, unlike the float simulatedDuration at tag 24.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"TLIndicatorDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int TLIndicatorDuration {
      get { return _TLIndicatorDuration; }
      set { _TLIndicatorDuration = value; }
    }

    [UnityEngine.SerializeField]
    private string _stepId = "";
    /// <summary>
    /// protobuf-net orders members by tag, not by declaration, so a new member needs a fresh tag
    /// above 26 wherever it is placed. Nothing here checks that stepId is unique across steps.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"stepId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string stepId {
      get { return _stepId; }
      set { _stepId = value; }
    }

    [UnityEngine.SerializeField]
    private bool _mustPause = default(bool);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"mustPause", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool mustPause {
      get { return _mustPause; }
      set { _mustPause = value; }
    }

    [UnityEngine.SerializeField]
    private string _playerMessageMiddle = "";
    /// <summary>
    /// The Middle variant has its own tag (20), separate from playerMessage (7), so both can be set
    /// on one step and each round-trips independently; the same holds for the other Middle fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"playerMessageMiddle", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string playerMessageMiddle {
      get { return _playerMessageMiddle; }
      set { _playerMessageMiddle = value; }
    }

    [UnityEngine.SerializeField]
    private string _npcMessageMiddle = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"npcMessageMiddle", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string npcMessageMiddle {
      get { return _npcMessageMiddle; }
      set { _npcMessageMiddle = value; }
    }

    [UnityEngine.SerializeField]
    private string _playerTapToResumeMessageMiddle = "";
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"playerTapToResumeMessageMiddle", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string playerTapToResumeMessageMiddle {
      get { return _playerTapToResumeMessageMiddle; }
      set { _playerTapToResumeMessageMiddle = value; }
    }

    [UnityEngine.SerializeField]
    private string _npcTapToResumeMessageMiddle = "";
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"npcTapToResumeMessageMiddle", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string npcTapToResumeMessageMiddle {
      get { return _npcTapToResumeMessageMiddle; }
      set { _npcTapToResumeMessageMiddle = value; }
    }

    [UnityEngine.SerializeField]
    private float _simulatedDuration = default(float);
    /// <summary>
    /// FixedSize writes the float as four bytes whenever it differs from the DefaultValue 0, which
    /// is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"simulatedDuration", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float simulatedDuration {
      get { return _simulatedDuration; }
      set { _simulatedDuration = value; }
    }

    [UnityEngine.SerializeField]
    private int _staffCommentOffset = default(int);
    /// <summary>
    /// Signed int with TwosComplement: an offset of -1 takes ten bytes on the wire, where ZigZag
    /// would take one. Switching the format would misread data already written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"staffCommentOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int staffCommentOffset {
      get { return _staffCommentOffset; }
      set { _staffCommentOffset = value; }
    }

    [UnityEngine.SerializeField]
    private float _simulationSpeed = default(float);
    /// <summary>
    /// Defaults to 0, and 0 is skipped on write, so a step that never set it reads back a speed of
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"simulationSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float simulationSpeed {
      get { return _simulationSpeed; }
      set { _simulationSpeed = value; }
    }

    /// <summary>
    /// Lets a step be used directly as a condition, as in if (step). It is true for any non-null
    /// instance, including one with every field at its default.
    /// </summary>
    public static implicit operator bool(FTUEMatchScriptStep exists) {
      return exists != null;
    }

    /// <summary>
    /// protobuf-net fills this with fields whose tags the class does not declare, so data carrying
    /// extra tags survives a read and rewrite. It stays null until first needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is hidden from ordinary member lookup. With
    /// createIfMissing false it can return null; with true it creates the store in extensionObject
    /// through the ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
