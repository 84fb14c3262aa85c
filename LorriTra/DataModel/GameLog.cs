/*
 * Records one game of a match: its type, winning team and player indexes, score and statistics
 * objects, and two lists of event indexes that a MatchLog resolves through GetEventLog.
 * AddEventIndexesRange fills both lists from a batch of events, with pointEventIndexes as the
 * subset whose events carry a pointLog. GetPointLog walks back from a point number to that event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLog")]
  public partial class GameLog : global::ProtoBuf.IExtensible {
    [global::ProtoBuf.ProtoContract(Name=@"GameType")]
    public enum GameType {
      
      [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=0)]
      Normal = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TieBreak", Value=1)]
      TieBreak = 1,
    }
  
    [UnityEngine.SerializeField]
    private GameLog.GameType _gameType = GameLog.GameType.Normal;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gameType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(GameLog.GameType.Normal)]
    public GameLog.GameType gameType {
      get { return _gameType; }
      set { _gameType = value; }
    }

    /// <summary>
    /// -1 means no winner. As the DefaultValue it is not written, and ZigZag keeps other negative
    /// values to a few bytes.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _winningTeamIndex = -1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"winningTeamIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue((int)-1)]
    public int winningTeamIndex {
      get { return _winningTeamIndex; }
      set { _winningTeamIndex = value; }
    }

    [UnityEngine.SerializeField]
    private int _winningPlayerIndex = -1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winningPlayerIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue((int)-1)]
    public int winningPlayerIndex {
      get { return _winningPlayerIndex; }
      set { _winningPlayerIndex = value; }
    }

    [UnityEngine.SerializeField]
    private TeamScores _teamGameScores = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"teamGameScores", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TeamScores teamGameScores {
      get { return _teamGameScores; }
      set { _teamGameScores = value; }
    }
    
    /// <summary>
    /// No setter: protobuf-net appends into the initializer's list, so that list must stay
    /// non-null.
    /// </summary>
    [UnityEngine.SerializeField]
    private List<int> _eventIndexes = new List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"eventIndexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> eventIndexes {
      get { return _eventIndexes; }
    }

    [UnityEngine.SerializeField]
    private List<int> _pointEventIndexes = new List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"pointEventIndexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> pointEventIndexes {
      get { return _pointEventIndexes; }
    }

    [UnityEngine.SerializeField]
    private PlayerStatistics _playerStatistics = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"playerStatistics", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PlayerStatistics playerStatistics {
      get { return _playerStatistics; }
      set { _playerStatistics = value; }
    }

    public static implicit operator bool(GameLog exists) {
      return exists != null;
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Unlike new GameLog(), which leaves teamGameScores and playerStatistics null, this fills
    /// both.
    /// </summary>
    public static GameLog New() {
      return new GameLog() {
        playerStatistics = new PlayerStatistics(),
        teamGameScores = new TeamScores(),
      };
    }

    /// <summary>
    /// Only the team index counts; a winningPlayerIndex set on its own does not make a winner.
    /// </summary>
    public bool hasAWinner {
      get {
        return winningTeamIndex != -1;
      }
    }

    public int pointCount {
      get {
        return pointEventIndexes.Count;
      }
    }

    /// <summary>
    /// Gives each event the index from + i and adds it to eventIndexes, and also to
    /// pointEventIndexes when its pointLog tests true. For example, from 10 with three events where
    /// only the second has a pointLog adds 10, 11, 12 and then 11. Calling it twice for the same
    /// range appends duplicates, and a null list or element throws.
    /// </summary>
    public void AddEventIndexesRange(int from, List<EventLog> events) {
      for (int i = 0; i < events.Count; i++) {
        int eventIndex = from + i;
        eventIndexes.Add(eventIndex);

        if (events[i].pointLog) {
          pointEventIndexes.Add(eventIndex);
        }
      }
    }

    public void AggregatePlayerStatistics(PointLog log) {
    }

    /// <summary>
    /// index counts points (0 to pointCount - 1), not events: with pointEventIndexes [11, 14],
    /// index 1 asks matchLog for event 14. A null matchLog, an out-of-range index, a missing event,
    /// or an event without a pointLog each give null.
    /// </summary>
    public EventLog GetPointLog(MatchLog matchLog, int index) {
      if (matchLog && index >= 0 && index < pointEventIndexes.Count) {
        EventLog eventLog = matchLog.GetEventLog(pointEventIndexes[index]);
        if (eventLog && eventLog.pointLog) {
          return eventLog;
        }
      }
      return null;
    }
  }
}
