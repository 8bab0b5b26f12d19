/*
 * Defines three protobuf messages for remote time-series reads. Query holds a millisecond time
 * range, a list of label matchers and optional read hints. QueryResult holds a list of time
 * series, and ChunkedReadResponse holds chunked series plus the index of the query they answer.
 * Each type follows the same pattern: a static parser, a descriptor taken from RemoteReflection by
 * position, a deep-copy constructor, field-by-field equality and hashing, and paired encode and
 * decode paths. Writing runs from WriteTo to InternalWriteTo, and CalculateSize gives the matching
 * byte count. Reading runs from MergeFrom(CodedInputStream) to InternalMergeFrom, which loops over
 * wire tags and keeps tags it does not know in _unknownFields so they are written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PrometheusGrpc {

  #region Messages
  /// <summary>
  /// Range and filter for one read. Zero timestamps and a null Hints count as unset, so they are
  /// neither written nor merged.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Query : pb::IMessage<Query>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty Query that parsing then fills.
    /// </summary>
    private static readonly pb::MessageParser<Query> _parser = new pb::MessageParser<Query>(() => new Query());
    /// <summary>
    /// Holds fields with unrecognised tags read during parsing. It stays null until one appears and
    /// is written back after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Query> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is this message's position in the RemoteReflection descriptor list. It must match
      // that order, or reflection and JSON output would describe the wrong type.
      get { return global::PrometheusGrpc.RemoteReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Query() {
    }

    /// <summary>
    /// Scalars are copied by value, while the matchers list and Hints are cloned, so later edits to
    /// the copy do not reach the source. A null Hints stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Query(Query other) : this() {
      startTimestampMs_ = other.startTimestampMs_;
      endTimestampMs_ = other.endTimestampMs_;
      matchers_ = other.matchers_.Clone();
      hints_ = other.hints_ != null ? other.hints_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Query Clone() {
      return new Query(this);
    }

    /// <summary>Field number for the "start_timestamp_ms" field.</summary>
    public const int StartTimestampMsFieldNumber = 1;
    /// <summary>
    /// The default 0 doubles as "not set": InternalWriteTo skips it and MergeFrom ignores it.
    /// </summary>
    private long startTimestampMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long StartTimestampMs {
      get { return startTimestampMs_; }
      set {
        startTimestampMs_ = value;
      }
    }

    /// <summary>Field number for the "end_timestamp_ms" field.</summary>
    public const int EndTimestampMsFieldNumber = 2;
    private long endTimestampMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long EndTimestampMs {
      get { return endTimestampMs_; }
      set {
        endTimestampMs_ = value;
      }
    }

    /// <summary>Field number for the "matchers" field.</summary>
    public const int MatchersFieldNumber = 3;
    /// <summary>
    /// 26 is the wire tag for field 3, length-delimited ((3 &lt;&lt; 3) | 2), and each element is
    /// read with LabelMatcher.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::PrometheusGrpc.LabelMatcher> _repeated_matchers_codec
        = pb::FieldCodec.ForMessage(26, global::PrometheusGrpc.LabelMatcher.Parser);
    /// <summary>
    /// The list is created once and never replaced; callers edit it in place through Matchers,
    /// which has no setter.
    /// </summary>
    private readonly pbc::RepeatedField<global::PrometheusGrpc.LabelMatcher> matchers_ = new pbc::RepeatedField<global::PrometheusGrpc.LabelMatcher>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::PrometheusGrpc.LabelMatcher> Matchers {
      get { return matchers_; }
    }

    /// <summary>Field number for the "hints" field.</summary>
    public const int HintsFieldNumber = 4;
    /// <summary>
    /// Null means no hints; the parser creates the object on the first tag 34.
    /// </summary>
    private global::PrometheusGrpc.ReadHints hints_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::PrometheusGrpc.ReadHints Hints {
      get { return hints_; }
      set {
        hints_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Query);
    }

    /// <summary>
    /// Compares field by field and stops at the first difference. Matchers are compared element by
    /// element in order, and Hints through its own Equals, with two nulls counting as equal.
    /// Unknown fields take part too, so two messages with the same known values but different extra
    /// data are unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Query other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartTimestampMs != other.StartTimestampMs) return false;
      if (EndTimestampMs != other.EndTimestampMs) return false;
      if(!matchers_.Equals(other.matchers_)) return false;
      if (!object.Equals(Hints, other.Hints)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each set field's hash, skipping zero scalars and a null Hints just
      // as encoding does. Because XOR ignores order, start 5 / end 9 and start 9 / end 5 both give
      // 1 ^ h(5) ^ h(9).
      int hash = 1;
      if (StartTimestampMs != 0L) hash ^= StartTimestampMs.GetHashCode();
      if (EndTimestampMs != 0L) hash ^= EndTimestampMs.GetHashCode();
      hash ^= matchers_.GetHashCode();
      if (hints_ != null) hash ^= Hints.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Gives the JSON form for debugging, which the DebuggerDisplay attribute on the class shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to InternalWriteTo through the buffer-based writer.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each scalar is written as a one-byte tag followed by a varint. 8 is field 1 and 16 is
      // field 2, both wire type 0. Zero values are left out entirely.
      if (StartTimestampMs != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(StartTimestampMs);
      }
      if (EndTimestampMs != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(EndTimestampMs);
      }
      // Writes each matcher as tag 26 followed by its length and its bytes. An empty list writes
      // nothing.
      matchers_.WriteTo(ref output, _repeated_matchers_codec);
      if (hints_ != null) {
        // 34 is field 4, length-delimited; WriteMessage puts the size prefix before the Hints
        // bytes.
        output.WriteRawTag(34);
        output.WriteMessage(Hints);
      }
      // Unknown fields go last, so a round trip keeps them but may move them after the known ones.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must add up to exactly what InternalWriteTo emits, since callers size buffers with it.
      // Each scalar costs 1 tag byte plus its varint length. StartTimestampMs = 1000 takes 1 + 2 =
      // 3 bytes, while any negative value takes 1 + 10 = 11.
      int size = 0;
      if (StartTimestampMs != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTimestampMs);
      }
      if (EndTimestampMs != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTimestampMs);
      }
      size += matchers_.CalculateSize(_repeated_matchers_codec);
      if (hints_ != null) {
        // 1 tag byte; ComputeMessageSize already includes the length prefix and the nested
        // message's bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Hints);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges other into this message. Nonzero scalars overwrite, matchers are appended, Hints
    /// merge recursively and unknown fields accumulate. A zero in other can never clear a value
    /// here, and a null other changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Query other) {
      if (other == null) {
        return;
      }
      if (other.StartTimestampMs != 0L) {
        StartTimestampMs = other.StartTimestampMs;
      }
      if (other.EndTimestampMs != 0L) {
        EndTimestampMs = other.EndTimestampMs;
      }
      matchers_.Add(other.matchers_);
      if (other.hints_ != null) {
        // Creates an empty Hints first so the merge has a target of its own, instead of sharing
        // other's object.
        if (hints_ == null) {
          Hints = new global::PrometheusGrpc.ReadHints();
        }
        Hints.MergeFrom(other.Hints);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Parses from a stream into this instance, merging over existing values rather than replacing
    /// them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input. Each case consumes exactly its
      // field's payload, which keeps the loop aligned on the next tag.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed is stored in _unknownFields instead of failing the parse. This
          // includes a known field number arriving with an unexpected wire type.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If the same scalar tag appears more than once, the last value wins.
            StartTimestampMs = input.ReadInt64();
            break;
          }
          case 16: {
            EndTimestampMs = input.ReadInt64();
            break;
          }
          case 26: {
            // Appends, so matchers spread across several tag-26 entries are joined in wire order.
            matchers_.AddEntriesFrom(ref input, _repeated_matchers_codec);
            break;
          }
          case 34: {
            // A second tag 34 merges into the Hints already read rather than replacing it.
            if (hints_ == null) {
              Hints = new global::PrometheusGrpc.ReadHints();
            }
            input.ReadMessage(Hints);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Answer to one Query: only a list of time series, so an empty result with no unknown fields
  /// encodes to zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class QueryResult : pb::IMessage<QueryResult>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<QueryResult> _parser = new pb::MessageParser<QueryResult>(() => new QueryResult());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<QueryResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the RemoteReflection descriptor list.
      get { return global::PrometheusGrpc.RemoteReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public QueryResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public QueryResult(QueryResult other) : this() {
      // Cloning the list gives the copy its own series.
      timeseries_ = other.timeseries_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public QueryResult Clone() {
      return new QueryResult(this);
    }

    /// <summary>Field number for the "timeseries" field.</summary>
    public const int TimeseriesFieldNumber = 1;
    /// <summary>
    /// 10 is field 1, length-delimited ((1 &lt;&lt; 3) | 2); each series is parsed with
    /// TimeSeries.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::PrometheusGrpc.TimeSeries> _repeated_timeseries_codec
        = pb::FieldCodec.ForMessage(10, global::PrometheusGrpc.TimeSeries.Parser);
    private readonly pbc::RepeatedField<global::PrometheusGrpc.TimeSeries> timeseries_ = new pbc::RepeatedField<global::PrometheusGrpc.TimeSeries>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::PrometheusGrpc.TimeSeries> Timeseries {
      get { return timeseries_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as QueryResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(QueryResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equal only when both lists hold equal series in the same order and the unknown fields also
      // match.
      if(!timeseries_.Equals(other.timeseries_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= timeseries_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      timeseries_.WriteTo(ref output, _repeated_timeseries_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += timeseries_.CalculateSize(_repeated_timeseries_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(QueryResult other) {
      if (other == null) {
        return;
      }
      // Series from other are appended after the existing ones; nothing is removed or
      // deduplicated.
      timeseries_.Add(other.timeseries_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each tag-10 entry adds one series, keeping wire order.
            timeseries_.AddEntriesFrom(ref input, _repeated_timeseries_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries a list of chunked series together with a QueryIndex. Index 0 is the default and is
  /// never written.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ChunkedReadResponse : pb::IMessage<ChunkedReadResponse>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ChunkedReadResponse> _parser = new pb::MessageParser<ChunkedReadResponse>(() => new ChunkedReadResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ChunkedReadResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the RemoteReflection descriptor list.
      get { return global::PrometheusGrpc.RemoteReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChunkedReadResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChunkedReadResponse(ChunkedReadResponse other) : this() {
      // The series list is cloned and the index copied by value.
      chunkedSeries_ = other.chunkedSeries_.Clone();
      queryIndex_ = other.queryIndex_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChunkedReadResponse Clone() {
      return new ChunkedReadResponse(this);
    }

    /// <summary>Field number for the "chunked_series" field.</summary>
    public const int ChunkedSeriesFieldNumber = 1;
    /// <summary>
    /// Uses the same tag 10 as QueryResult's list, since both are field 1 and length-delimited;
    /// tags only need to be unique within one message.
    /// </summary>
    private static readonly pb::FieldCodec<global::PrometheusGrpc.ChunkedSeries> _repeated_chunkedSeries_codec
        = pb::FieldCodec.ForMessage(10, global::PrometheusGrpc.ChunkedSeries.Parser);
    private readonly pbc::RepeatedField<global::PrometheusGrpc.ChunkedSeries> chunkedSeries_ = new pbc::RepeatedField<global::PrometheusGrpc.ChunkedSeries>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::PrometheusGrpc.ChunkedSeries> ChunkedSeries {
      get { return chunkedSeries_; }
    }

    /// <summary>Field number for the "queryIndex" field.</summary>
    public const int QueryIndexFieldNumber = 2;
    /// <summary>
    /// Zero is both the default and a valid first index. The two cannot be told apart after a round
    /// trip, because zero is never written.
    /// </summary>
    private long queryIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long QueryIndex {
      get { return queryIndex_; }
      set {
        queryIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ChunkedReadResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ChunkedReadResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!chunkedSeries_.Equals(other.chunkedSeries_)) return false;
      if (QueryIndex != other.QueryIndex) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= chunkedSeries_.GetHashCode();
      // Zero is skipped here just as in encoding, so an unset index adds nothing to the hash.
      if (QueryIndex != 0L) hash ^= QueryIndex.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Series are written first, then QueryIndex with tag 16 (field 2, varint), following
      // field-number order.
      chunkedSeries_.WriteTo(ref output, _repeated_chunkedSeries_codec);
      if (QueryIndex != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(QueryIndex);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += chunkedSeries_.CalculateSize(_repeated_chunkedSeries_codec);
      // QueryIndex 3 adds 1 tag byte plus 1 varint byte, 2 bytes in total.
      if (QueryIndex != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(QueryIndex);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ChunkedReadResponse other) {
      if (other == null) {
        return;
      }
      // Series are appended. QueryIndex is taken from other only when nonzero, so merging in a
      // response with index 0 keeps this one's index.
      chunkedSeries_.Add(other.chunkedSeries_);
      if (other.QueryIndex != 0L) {
        QueryIndex = other.QueryIndex;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            chunkedSeries_.AddEntriesFrom(ref input, _repeated_chunkedSeries_codec);
            break;
          }
          case 16: {
            // A later tag 16 replaces an earlier one.
            QueryIndex = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
