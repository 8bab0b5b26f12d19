/*
 * RemoteReflection holds the descriptor of Prometheus' remote.proto, whose messages stand in the
 * order WriteRequest, ReadRequest, ReadResponse, Query, QueryResult, ChunkedReadResponse, so that
 * MessageTypes[3], [4] and [5] describe the three classes of Query.cs. This file holds the first
 * three messages; WriteRequest is what the metric push sends. Generated once by the protoc that
 * Grpc.Tools ships, from remote.proto importing types.proto, without the classes Query.cs holds.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PrometheusGrpc {

  /// <summary>Holder for reflection information generated from remote.proto</summary>
  public static partial class RemoteReflection {

    #region Descriptor
    /// <summary>File descriptor for remote.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor that the static constructor built; every message's Descriptor
      // getter comes through here, and reading it first forces that constructor to run.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor, and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the type's first use; building this descriptor reads
    /// TypesReflection.Descriptor, so the descriptor of types.proto is built first.
    /// </summary>
    static RemoteReflection() {
      // The joined pieces make one Base64 text, decoded to the serialized descriptor bytes; an
      // edited piece can make this or FromGeneratedCode throw, which then shows up as a
      // TypeInitializationException on first use.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxyZW1vdGUucHJvdG8SCnByb21ldGhldXMaC3R5cGVzLnByb3RvIjoKDFdy",
            "aXRlUmVxdWVzdBIqCgp0aW1lc2VyaWVzGAEgAygLMhYucHJvbWV0aGV1cy5U",
            "aW1lU2VyaWVzIjEKC1JlYWRSZXF1ZXN0EiIKB3F1ZXJpZXMYASADKAsyES5w",
            "cm9tZXRoZXVzLlF1ZXJ5IjgKDFJlYWRSZXNwb25zZRIoCgdyZXN1bHRzGAEg",
            "AygLMhcucHJvbWV0aGV1cy5RdWVyeVJlc3VsdCKPAQoFUXVlcnkSGgoSc3Rh",
            "cnRfdGltZXN0YW1wX21zGAEgASgDEhgKEGVuZF90aW1lc3RhbXBfbXMYAiAB",
            "KAMSKgoIbWF0Y2hlcnMYAyADKAsyGC5wcm9tZXRoZXVzLkxhYmVsTWF0Y2hl",
            "chIkCgVoaW50cxgEIAEoCzIVLnByb21ldGhldXMuUmVhZEhpbnRzIjkKC1F1",
            "ZXJ5UmVzdWx0EioKCnRpbWVzZXJpZXMYASADKAsyFi5wcm9tZXRoZXVzLlRp",
            "bWVTZXJpZXMiXQoTQ2h1bmtlZFJlYWRSZXNwb25zZRIxCg5jaHVua2VkX3Nl",
            "cmllcxgBIAMoCzIZLnByb21ldGhldXMuQ2h1bmtlZFNlcmllcxITCgtxdWVy",
            "eV9pbmRleBgCIAEoA0IRqgIOUHJvbWV0aGV1c0dycGNiBnByb3RvMw=="));
      // Binds each message to its class, parser and property names in descriptor order, and the
      // names must match the C# properties. The four inner nulls mean no oneofs, nested enums,
      // extensions or nested types. The leading null pair means the file declares no top-level
      // enums or extensions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::PrometheusGrpc.TypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::PrometheusGrpc.WriteRequest), global::PrometheusGrpc.WriteRequest.Parser, new[]{ "Timeseries" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrometheusGrpc.ReadRequest), global::PrometheusGrpc.ReadRequest.Parser, new[]{ "Queries" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrometheusGrpc.ReadResponse), global::PrometheusGrpc.ReadResponse.Parser, new[]{ "Results" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrometheusGrpc.Query), global::PrometheusGrpc.Query.Parser, new[]{ "StartTimestampMs", "EndTimestampMs", "Matchers", "Hints" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrometheusGrpc.QueryResult), global::PrometheusGrpc.QueryResult.Parser, new[]{ "Timeseries" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PrometheusGrpc.ChunkedReadResponse), global::PrometheusGrpc.ChunkedReadResponse.Parser, new[]{ "ChunkedSeries", "QueryIndex" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// The debugger shows this message through ToString, so a watched request appears as JSON.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class WriteRequest : pb::IMessage<WriteRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser serves every parse; each parse gets a fresh empty instance from the factory and
    /// merges the input into it.
    /// </summary>
    private static readonly pb::MessageParser<WriteRequest> _parser = new pb::MessageParser<WriteRequest>(() => new WriteRequest());
    /// <summary>
    /// Stays null until a field this class has no member for is read or merged in; such fields are
    /// kept so they are written back out rather than lost.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<WriteRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is WriteRequest's position in the file descriptor, and it must stay in step with
      // the type-info array in the static constructor.
      get { return global::PrometheusGrpc.RemoteReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public WriteRequest() {
    }

    /// <summary>
    /// Clone goes through this constructor. The repeated field's Clone copies its message elements
    /// too, so changing a copy's series leaves the source's alone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public WriteRequest(WriteRequest other) : this() {
      timeseries_ = other.timeseries_.Clone();
      // A null unknown-field set stays null in the copy.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public WriteRequest Clone() {
      return new WriteRequest(this);
    }

    /// <summary>Field number for the "timeseries" field.</summary>
    public const int TimeseriesFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field number 1 with wire type 2, length-delimited: (1 &lt;&lt; 3) | 2 = 10. The
    /// codec writes and reads each TimeSeries under that tag with TimeSeries.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::PrometheusGrpc.TimeSeries> _repeated_timeseries_codec
        = pb::FieldCodec.ForMessage(10, global::PrometheusGrpc.TimeSeries.Parser);
    /// <summary>
    /// Readonly and never null; callers fill it through the getter, as the metric service does with
    /// a collection initializer.
    /// </summary>
    private readonly pbc::RepeatedField<global::PrometheusGrpc.TimeSeries> timeseries_ = new pbc::RepeatedField<global::PrometheusGrpc.TimeSeries>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::PrometheusGrpc.TimeSeries> Timeseries {
      get { return timeseries_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as WriteRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(WriteRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Series are compared element by element in order, so two requests holding the same series
      // in a different order are not equal.
      if(!timeseries_.Equals(other.timeseries_)) return false;
      // The static object.Equals counts two null unknown-field sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XOR of the field's hash and, when present, the unknown fields' hash; Equals compares the
      // same two parts, so equal messages hash alike.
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
      // Goes through the IBufferMessage write below, so both write entry points share one body.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each series is written as tag 10, a length prefix and its bytes; an empty list writes
      // nothing, so a request with no series serializes to zero bytes.
      timeseries_.WriteTo(ref output, _repeated_timeseries_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Each element is counted with its tag and length prefix as well as its body, matching what
      // InternalWriteTo emits.
      size += timeseries_.CalculateSize(_repeated_timeseries_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(WriteRequest other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // The source's series go after the existing ones and replace none, so merging the same
      // request twice doubles the list.
      timeseries_.Add(other.timeseries_);
      // The result is null only when both unknown-field sets are null; otherwise the source's
      // unknown fields are added to this one's.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses through InternalMergeFrom below; series already present are kept and the parsed
      // ones appended.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag yields 0 at the end of the input or at the current length limit, and that ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag hold the wire type; for example tag 12 is field 1 with wire
      // type 4 and is stopped here.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Every tag other than 10 lands here and is kept, including field 1 with another wire
            // type: tag 8, field 1 as a varint, is stored as unknown, not parsed as a series.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Reads this entry and any entries directly after it that carry the same tag, adding
            // each parsed TimeSeries.
            timeseries_.AddEntriesFrom(ref input, _repeated_timeseries_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Same layout as WriteRequest, with the repeated field queries, field number 1, holding Query
  /// messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReadRequest : pb::IMessage<ReadRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ReadRequest> _parser = new pb::MessageParser<ReadRequest>(() => new ReadRequest());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ReadRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1, the second message; it must match the second type-info entry in the static
      // constructor.
      get { return global::PrometheusGrpc.RemoteReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReadRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReadRequest(ReadRequest other) : this() {
      // The cloned queries are independent of the source's, as with WriteRequest's series.
      queries_ = other.queries_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReadRequest Clone() {
      return new ReadRequest(this);
    }

    /// <summary>Field number for the "queries" field.</summary>
    public const int QueriesFieldNumber = 1;
    /// <summary>
    /// Field numbers are set per message, so tag 10 here means a Query, read with Query.Parser, not
    /// a TimeSeries.
    /// </summary>
    private static readonly pb::FieldCodec<global::PrometheusGrpc.Query> _repeated_queries_codec
        = pb::FieldCodec.ForMessage(10, global::PrometheusGrpc.Query.Parser);
    private readonly pbc::RepeatedField<global::PrometheusGrpc.Query> queries_ = new pbc::RepeatedField<global::PrometheusGrpc.Query>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::PrometheusGrpc.Query> Queries {
      get { return queries_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ReadRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ReadRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Queries are compared in order, each by its own Equals.
      if(!queries_.Equals(other.queries_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= queries_.GetHashCode();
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
      // Known fields always come before unknown ones in the output, even when the unknown ones
      // were read earlier.
      queries_.WriteTo(ref output, _repeated_queries_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // The sum includes tag and length prefix for every query.
      size += queries_.CalculateSize(_repeated_queries_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ReadRequest other) {
      if (other == null) {
        return;
      }
      // Appends the source's queries after this one's own.
      queries_.Add(other.queries_);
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
      // A stray end-group tag stops parsing this message; the queries read so far are kept.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Keeping unknown tags means a parsed and re-serialized request still carries fields
            // this class has no member for.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Parses the query under this tag and any that follow it directly with the same tag.
            queries_.AddEntriesFrom(ref input, _repeated_queries_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds QueryResult messages in results, field number 1; its methods mirror the two classes
  /// above.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReadResponse : pb::IMessage<ReadResponse>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ReadResponse> _parser = new pb::MessageParser<ReadResponse>(() => new ReadResponse());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ReadResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2, the third message; QueryResult itself has its own entry further on in the same
      // array.
      get { return global::PrometheusGrpc.RemoteReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReadResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReadResponse(ReadResponse other) : this() {
      // Copies the results together with their elements, and the unknown fields, into the new
      // instance.
      results_ = other.results_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReadResponse Clone() {
      return new ReadResponse(this);
    }

    /// <summary>Field number for the "results" field.</summary>
    public const int ResultsFieldNumber = 1;
    /// <summary>
    /// Each QueryResult is read and written under tag 10 with QueryResult.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::PrometheusGrpc.QueryResult> _repeated_results_codec
        = pb::FieldCodec.ForMessage(10, global::PrometheusGrpc.QueryResult.Parser);
    /// <summary>
    /// Readonly and never null; there is no setter, so results are added through the Results
    /// getter.
    /// </summary>
    private readonly pbc::RepeatedField<global::PrometheusGrpc.QueryResult> results_ = new pbc::RepeatedField<global::PrometheusGrpc.QueryResult>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::PrometheusGrpc.QueryResult> Results {
      get { return results_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ReadResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ReadResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Results are compared in order; a differing count or any differing element makes the
      // responses unequal.
      if(!results_.Equals(other.results_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Uses the same two-part XOR as the classes above, which keeps it consistent with Equals.
      int hash = 1;
      hash ^= results_.GetHashCode();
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
      // An empty results list writes nothing, so an empty response is zero bytes long.
      results_.WriteTo(ref output, _repeated_results_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Must add up to exactly the bytes InternalWriteTo emits, since the size is used to size the
      // output.
      size += results_.CalculateSize(_repeated_results_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ReadResponse other) {
      if (other == null) {
        return;
      }
      // Appends the source's results; none already present are dropped.
      results_.Add(other.results_);
      // The unknown fields of both messages are combined, as in the other merges.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Parsing stops at the end of the input or at a zero tag.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag but 10, or a field from a newer schema, is kept as an unknown field.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Parses each QueryResult entry under tag 10 and appends it to results.
            results_.AddEntriesFrom(ref input, _repeated_results_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
