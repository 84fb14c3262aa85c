using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Level of a tactic family given by a code (config row): the first rankByLevel[i] that the player's rank
    /// reaches (rank >= rankByLevel[i]) gives level i+1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TacticsByRank")]
    public class TacticsByRank : IExtensible
    {
        [UnityEngine.SerializeField] private string _tacticFamilyID = "";

        [UnityEngine.SerializeField] private List<int> _rankByLevel = new List<int>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"tacticFamilyID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string tacticFamilyID
        {
            get { return _tacticFamilyID; }
            set { _tacticFamilyID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"rankByLevel", DataFormat = DataFormat.TwosComplement)]
        public List<int> rankByLevel
        {
            get { return _rankByLevel; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
