/// <summary>
/// Declares a long run of internal sealed classes, each holding one or more internal static fields
/// typed as the class itself. None of these fields has an initializer, so each starts as null when
/// its class is initialized and stays null until something assigns it. The classes declare no
/// instance members and no constructors, so the language supplies a parameterless constructor for
/// each, and being sealed, none can be derived from. ModelProperty and ParamProperty also carry a
/// static CompareBroadcaster method that returns a fixed value. No class here refers to another
/// class here, so they share no state and need no particular order of calls.
/// </summary>
internal sealed class GlobalTest {
    internal static GlobalTest CustomizeProperty;
}
internal sealed class HelperObject {
    internal static HelperObject MapStrategy;
}
internal sealed class HelperProperty {
    internal static HelperProperty RestartQueue;
}
internal sealed class HelperTest {
    internal static HelperTest FlushTest;
}
internal sealed class IdentifierObject {
    internal static IdentifierObject CheckMapper;
}
internal sealed class IdentifierProperty {
    internal static IdentifierProperty InitMethod;
}
internal sealed class IdentifierTest {
    internal static IdentifierTest ForgotTest;
}
internal sealed class ImporterObject {
    internal static ImporterObject DestroyReg;
}
internal sealed class ImporterProperty {
    /// <summary>
    /// Each static field is its own slot, so assigning ListObject leaves ReadObject null, and the
    /// reverse.
    /// </summary>
    internal static ImporterProperty ListObject;
    internal static ImporterProperty ReadObject;
}
internal sealed class ImporterTest {
    internal static ImporterTest CallBroadcaster;
}
internal sealed class IndexerProperty {
    internal static IndexerProperty ResolveReg;
}
internal sealed class IndexerTest {
    internal static IndexerTest AddProperty;
    internal static IndexerTest CancelObject;
}
internal sealed class InfoObject {
    internal static InfoObject PopReg;
    internal static InfoObject DeleteMapper;
}
internal sealed class InfoProperty {
    internal static InfoProperty MapObject;
    internal static InfoProperty InvokeObject;
}
internal sealed class InfoTest {
    internal static InfoTest ReadBroadcaster;
}
internal sealed class InitializerObject {
    internal static InitializerObject RestartStrategy;
}
/// <summary>
/// The four static fields are independent and all start as null; reading any of them before it is
/// assigned yields null, not an instance.
/// </summary>
internal sealed class InitializerProperty {
    internal static InitializerProperty CalculateQueue;
    internal static InitializerProperty CallQueue;
    internal static InitializerProperty MapQueue;
    internal static InitializerProperty LogoutQueue;
}
internal sealed class InitializerTest {
    internal static InitializerTest SearchTest;
}
internal sealed class InstanceProperty {
    internal static InstanceProperty SortMethod;
}
internal sealed class InstanceTest {
    internal static InstanceTest StartProperty;
    internal static InstanceTest CompareProperty;
}
internal sealed class InterceptorObject {
    internal static InterceptorObject VerifyMapper;
}
internal sealed class InterceptorProperty {
    internal static InterceptorProperty SetupMethod;
}
internal sealed class InterceptorTest {
    internal static InterceptorTest CheckProperty;
}
internal sealed class InterpreterObject {
    internal static InterpreterObject RunStrategy;
}
internal sealed class InterpreterProperty {
    internal static InterpreterProperty RunQueue;
}
internal sealed class InterpreterTest {
    internal static InterpreterTest PrepareTest;
}
internal sealed class InvocationObject {
    internal static InvocationObject StartStrategy;
}
internal sealed class InvocationProperty {
    internal static InvocationProperty CalcQueue;
}
internal sealed class InvocationTest {
    internal static InvocationTest ConnectTest;
}
internal sealed class IssuerObject {
    internal static IssuerObject ReadStrategy;
}
internal sealed class IssuerProperty {
    internal static IssuerProperty InvokeQueue;
}
/// <summary>
/// Six separate static slots of the same type. Two fields may hold the same instance or different
/// ones, since nothing here ties them together.
/// </summary>
internal sealed class IssuerTest {
    internal static IssuerTest CollectTest;
    internal static IssuerTest SortTest;
    internal static IssuerTest DestroyTest;
    internal static IssuerTest MapTest;
    internal static IssuerTest AwakeStrategy;
    internal static IssuerTest PostStrategy;
}
internal sealed class ItemObject {
    internal static ItemObject ValidateMapper;
}
internal sealed class ItemProperty {
    internal static ItemProperty CalcMethod;
}
internal sealed class ItemTest {
    internal static ItemTest RunTest;
}
internal sealed class IteratorObject {
    internal static IteratorObject MoveStrategy;
}
internal sealed class IteratorProperty {
    internal static IteratorProperty ManageQueue;
    internal static IteratorProperty PushMapper;
}
internal sealed class IteratorTest {
    internal static IteratorTest DeleteTest;
}
internal sealed class ListenerObject {
    internal static ListenerObject AssetStrategy;
}
internal sealed class ListenerProperty {
    internal static ListenerProperty PrintQueue;
}
internal sealed class ListenerTest {
    internal static ListenerTest CalculateTest;
}
internal sealed class ManagerObject {
    internal static ManagerObject ResolveMapper;
}
internal sealed class ManagerProperty {
    internal static ManagerProperty SetMethod;
}
internal sealed class ManagerTest {
    internal static ManagerTest AssetTest;
    internal static ManagerTest PostMethod;
}
internal sealed class MapperObject {
    internal static MapperObject AwakeReg;
}
/// <summary>
/// Sixteen static fields, all of type MapperProperty and all null at start. Code that reads one
/// must check for null, because assigning one field does not fill any other.
/// </summary>
internal sealed class MapperProperty {
    internal static MapperProperty ReflectObject;
    internal static MapperProperty LogoutObject;
    internal static MapperProperty FillObject;
    internal static MapperProperty AddObject;
    internal static MapperProperty DeleteQueue;
    internal static MapperProperty MoveQueue;
    internal static MapperProperty SetQueue;
    internal static MapperProperty ViewQueue;
    internal static MapperProperty RevertQueue;
    internal static MapperProperty RegisterMethod;
    internal static MapperProperty DefineMethod;
    internal static MapperProperty InvokeMethod;
    internal static MapperProperty RateReg;
    internal static MapperProperty CountStrategy;
    internal static MapperProperty LogoutStrategy;
    internal static MapperProperty LoginMapper;
}
internal sealed class MapperTest {
    internal static MapperTest PatchBroadcaster;
}
internal sealed class MappingObject {
    internal static MappingObject CalcMapper;
    internal static MappingObject RegisterMapper;
}
internal sealed class MappingProperty {
    internal static MappingProperty VerifyMethod;
}
internal sealed class MappingTest {
    internal static MappingTest TestProperty;
}
internal sealed class MerchantProperty {
    internal static MerchantProperty ValidateReg;
}
internal sealed class MerchantTest {
    internal static MerchantTest RestartProperty;
    internal static MerchantTest RunObject;
}
internal sealed class MessageObject {
    internal static MessageObject NewReg;
}
internal sealed class MessageProperty {
    internal static MessageProperty CollectObject;
}
internal sealed class MessageTest {
    internal static MessageTest MapBroadcaster;
}
internal sealed class MethodObject {
    internal static MethodObject StartReg;
}
internal sealed class MethodProperty {
    internal static MethodProperty FindObject;
}
internal sealed class MethodTest {
    internal static MethodTest ListBroadcaster;
}
internal sealed class MockObject {
    internal static MockObject RateMapper;
}
internal sealed class MockProperty {
    internal static MockProperty DeleteMethod;
}
internal sealed class MockTest {
    internal static MockTest PopTest;
    internal static MockTest SortStrategy;
}
internal sealed class ModelObject {
    internal static ModelObject ComputeStrategy;
}
/// <summary>
/// Besides its three null-initialized static fields, this class has the only method here that
/// returns object. Calls must be qualified by class name, so it never clashes with the method of
/// the same name on ParamProperty.
/// </summary>
internal sealed class ModelProperty {
    /// <summary>
    /// Returns null for any argument, null included, because the parameter is never read. A caller
    /// therefore gets null back in every case and must not dereference the result.
    /// </summary>
    internal static object CompareBroadcaster(ModelProperty b) { return null; }
    internal static ModelProperty ConcatObject;
    internal static ModelProperty PopQueue;
    internal static ModelProperty CallStrategy;
}
internal sealed class ModelTest {
    internal static ModelTest EnableTest;
    internal static ModelTest ReadProperty;
}
internal sealed class ObjectObject {
    internal static ObjectObject ReflectReg;
}
internal sealed class ObjectProperty {
    internal static ObjectProperty ChangeObject;
}
internal sealed class ObjectTest {
    internal static ObjectTest SearchBroadcaster;
}
internal sealed class ObserverObject {
    internal static ObserverObject ForgotReg;
}
internal sealed class ObserverProperty {
    internal static ObserverProperty StopObject;
}
internal sealed class ObserverTest {
    internal static ObserverTest PrintBroadcaster;
}
internal sealed class OrderTest {
    internal static OrderTest AssetBroadcaster;
}
internal sealed class PageProperty {
    internal static PageProperty RestartMethod;
}
internal sealed class PageTest {
    internal static PageTest ViewProperty;
}
/// <summary>
/// Nine static fields plus a static method. The method's result depends on nothing in the class, so
/// the fields' values have no effect on what it returns.
/// </summary>
internal sealed class ParamProperty {
    /// <summary>
    /// Returns Color.Empty for any argument, null included, without reading it. Color.Empty has
    /// IsEmpty set to true, while a colour built with all four components at zero does not, so
    /// callers can test IsEmpty to spot this result.
    /// </summary>
    internal static System.Drawing.Color CompareBroadcaster(ParamProperty b) { return System.Drawing.Color.Empty; }
    internal static ParamProperty StopMethod;
    internal static ParamProperty AssetReg;
    internal static ParamProperty PrintReg;
    internal static ParamProperty ConcatReg;
    internal static ParamProperty RevertReg;
    internal static ParamProperty IncludeStrategy;
    internal static ParamProperty TestStrategy;
    internal static ParamProperty EnableStrategy;
    internal static ParamProperty PushStrategy;
}
internal sealed class ParamTest {
    internal static ParamTest DefineProperty;
}
internal sealed class ParameterProperty {
    internal static ParameterProperty GetMethod;
}
internal sealed class ParameterTest {
    internal static ParameterTest VerifyProperty;
}
internal sealed class ParamsProperty {
    internal static ParamsProperty TestReg;
}
internal sealed class ParamsTest {
    internal static ParamsTest DestroyProperty;
}
internal sealed class ParserObject {
    internal static ParserObject ConcatStrategy;
}
internal sealed class ParserProperty {
    internal static ParserProperty TestMethod;
}
internal sealed class ParserTest {
    internal static ParserTest CountTest;
}
internal sealed class PolicyObject {
    internal static PolicyObject QueryStrategy;
}
internal sealed class PolicyProperty {
    internal static PolicyProperty PublishQueue;
}
internal sealed class PolicyTest {
    internal static PolicyTest SetupTest;
}
internal sealed class PoolObject {
    internal static PoolObject DefineStrategy;
}
internal sealed class PoolProperty {
    internal static PoolProperty ResetQueue;
}
internal sealed class PoolTest {
    internal static PoolTest PostTest;
}
internal sealed class PredicateObject {
    internal static PredicateObject PublishStrategy;
}
internal sealed class PredicateProperty {
    internal static PredicateProperty ChangeQueue;
}
internal sealed class PredicateTest {
    internal static PredicateTest FindTest;
}
internal sealed class PrinterObject {
    internal static PrinterObject AddReg;
}
internal sealed class PrinterProperty {
    internal static PrinterProperty ForgotObject;
}
internal sealed class PrinterTest {
    internal static PrinterTest ConcatBroadcaster;
    internal static PrinterTest CalculateProperty;
    internal static PrinterTest EnableQueue;
}
internal sealed class ProcProperty {
    internal static ProcProperty InitReg;
}
internal sealed class ProcTest {
    internal static ProcTest TestObject;
}
internal sealed class ProccesorProperty {
    internal static ProccesorProperty CreateMethod;
}
internal sealed class ProccesorTest {
    internal static ProccesorTest RegisterProperty;
    internal static ProccesorTest RemoveProperty;
    internal static ProccesorTest ConnectProperty;
}
internal sealed class ProcessProperty {
    internal static ProcessProperty ListMethod;
}
internal sealed class ProcessTest {
    internal static ProcessTest FindProperty;
}
internal sealed class ProducerProperty {
    internal static ProducerProperty UpdateReg;
}
internal sealed class ProducerTest {
    internal static ProducerTest RevertProperty;
    internal static ProducerTest IncludeObject;
}
internal sealed class ProductObject {
    internal static ProductObject LoginStrategy;
}
internal sealed class ProductProperty {
    internal static ProductProperty AssetObject;
}
internal sealed class ProductTest {
    internal static ProductTest RevertBroadcaster;
    internal static ProductTest StartTest;
    internal static ProductTest MoveObject;
    internal static ProductTest PushMethod;
}
internal sealed class PropertyObject {
    internal static PropertyObject SetReg;
}
internal sealed class PropertyProperty {
    internal static PropertyProperty RegisterObject;
    internal static PropertyProperty VerifyQueue;
}
internal sealed class PropertyTest {
    internal static PropertyTest CreateBroadcaster;
    internal static PropertyTest NewMethod;
    internal static PropertyTest ManageReg;
}
internal sealed class PrototypeObject {
    internal static PrototypeObject CalculateReg;
}
internal sealed class PrototypeProperty {
    internal static PrototypeProperty GetObject;
}
/// <summary>
/// Ten static fields of the class's own type. Every one reads as null until assigned, and there is
/// no collection behind them, so they cannot be enumerated or counted at run time except by
/// reflection.
/// </summary>
internal sealed class PrototypeTest {
    internal static PrototypeTest FillBroadcaster;
    internal static PrototypeTest RevertTest;
    internal static PrototypeTest WriteObject;
    internal static PrototypeTest PrepareQueue;
    internal static PrototypeTest ValidateMethod;
    internal static PrototypeTest MoveMethod;
    internal static PrototypeTest CountMethod;
    internal static PrototypeTest RevertMethod;
    internal static PrototypeTest GetReg;
    internal static PrototypeTest ChangeMapper;
}
internal sealed class ProxyProperty {
    internal static ProxyProperty CloneMethod;
}
internal sealed class ProxyTest {
    internal static ProxyTest AwakeProperty;
}
internal sealed class PublisherObject {
    internal static PublisherObject StopReg;
}
internal sealed class PublisherProperty {
    internal static PublisherProperty ExcludeObject;
}
/// <summary>
/// Fifteen independent static slots. A write to one is seen by any code in the assembly that reads
/// that same field, since static fields have one copy per type.
/// </summary>
internal sealed class PublisherTest {
    internal static PublisherTest InvokeBroadcaster;
    internal static PublisherTest ForgotBroadcaster;
    internal static PublisherTest PrepareProperty;
    internal static PublisherTest QueryProperty;
    internal static PublisherTest PatchProperty;
    internal static PublisherTest DefineObject;
    internal static PublisherTest SearchObject;
    internal static PublisherTest FlushObject;
    internal static PublisherTest FindQueue;
    internal static PublisherTest UpdateQueue;
    internal static PublisherTest InterruptQueue;
    internal static PublisherTest CompareQueue;
    internal static PublisherTest FlushQueue;
    internal static PublisherTest ResolveMethod;
    internal static PublisherTest ViewStrategy;
}
internal sealed class QueueObject {
    internal static QueueObject ResetReg;
}
internal sealed class QueueProperty {
    internal static QueueProperty ConnectObject;
}
internal sealed class QueueTest {
    internal static QueueTest FlushBroadcaster;
}
internal sealed class ReaderObject {
    internal static ReaderObject EnableMapper;
}
internal sealed class ReaderProperty {
    internal static ReaderProperty CancelMethod;
}
internal sealed class ReaderTest {
    internal static ReaderTest ExcludeTest;
}
internal sealed class RecordObject {
    internal static RecordObject FindStrategy;
}
internal sealed class RecordProperty {
    internal static RecordProperty CheckQueue;
}
internal sealed class RecordTest {
    internal static RecordTest ResolveTest;
}
internal sealed class RefObject {
    internal static RefObject CustomizeStrategy;
    internal static RefObject CreateStrategy;
    internal static RefObject CollectStrategy;
}
internal sealed class RefProperty {
    internal static RefProperty ReflectQueue;
}
internal sealed class RefTest {
    internal static RefTest AwakeTest;
}
internal sealed class RegObject {
    internal static RegObject ViewReg;
    internal static RegObject ConnectMapper;
    internal static RegObject FindMapper;
    internal static RegObject UpdateMapper;
    internal static RegObject InitMapper;
    internal static RegObject VisitMapper;
}
internal sealed class RegProperty {
    internal static RegProperty InitObject;
}
internal sealed class RegTest {
    internal static RegTest PrepareBroadcaster;
}
internal sealed class RegistryObject {
    internal static RegistryObject ManageMapper;
}
internal sealed class RegistryProperty {
    internal static RegistryProperty ReflectMethod;
    internal static RegistryProperty StartMethod;
}
internal sealed class RegistryTest {
    internal static RegistryTest PrintTest;
}
internal sealed class ReponseObject {
    internal static ReponseObject InitStrategy;
    internal static ReponseObject VisitStrategy;
}
internal sealed class ReponseProperty {
    internal static ReponseProperty ResolveQueue;
}
internal sealed class ReponseTest {
    internal static ReponseTest RegisterTest;
}
internal sealed class RepositoryObject {
    internal static RepositoryObject ResetMapper;
}
internal sealed class RepositoryProperty {
    internal static RepositoryProperty AwakeMethod;
}
internal sealed class RepositoryTest {
    internal static RepositoryTest InsertProperty;
}
internal sealed class RequestObject {
    internal static RequestObject CloneStrategy;
}
internal sealed class RequestProperty {
    internal static RequestProperty FillQueue;
    internal static RequestProperty CloneQueue;
    internal static RequestProperty ExcludeQueue;
}
internal sealed class RequestTest {
    internal static RequestTest ListTest;
}
internal sealed class ResolverProperty {
    internal static ResolverProperty ChangeReg;
}
internal sealed class ResolverTest {
    internal static ResolverTest PrintProperty;
    internal static ResolverTest PostQueue;
    internal static ResolverTest InstantiateQueue;
}
internal sealed class RoleObject {
    internal static RoleObject CompareStrategy;
}
internal sealed class RoleProperty {
    internal static RoleProperty InitQueue;
}
internal sealed class RoleTest {
    internal static RoleTest ViewTest;
    internal static RoleTest RegisterQueue;
    internal static RoleTest WriteReg;
}
internal sealed class RuleObject {
    internal static RuleObject PatchStrategy;
}
internal sealed class RuleProperty {
    internal static RuleProperty AwakeQueue;
}
internal sealed class RuleTest {
    internal static RuleTest InterruptTest;
}
internal sealed class RulesObject {
    internal static RulesObject ReflectStrategy;
}
internal sealed class RulesProperty {
    internal static RulesProperty CancelQueue;
}
internal sealed class RulesTest {
    internal static RulesTest RemoveTest;
}
internal sealed class SchemaObject {
    internal static SchemaObject InstantiateStrategy;
}
internal sealed class SchemaProperty {
    internal static SchemaProperty RemoveQueue;
}
internal sealed class SchemaTest {
    internal static SchemaTest VisitTest;
}
internal sealed class SerializerObject {
    internal static SerializerObject StartMapper;
}
internal sealed class SerializerProperty {
    internal static SerializerProperty InstantiateMethod;
}
internal sealed class SerializerTest {
    internal static SerializerTest DisableProperty;
}
internal sealed class ServerProperty {
    internal static ServerProperty CallMethod;
}
internal sealed class ServerTest {
    internal static ServerTest PublishProperty;
}
internal sealed class ServiceObject {
    internal static ServiceObject PrintStrategy;
}
internal sealed class ServiceProperty {
    internal static ServiceProperty IncludeMethod;
}
internal sealed class ServiceTest {
    internal static ServiceTest RestartTest;
    internal static ServiceTest SortQueue;
    internal static ServiceTest DestroyMethod;
    internal static ServiceTest SetupReg;
    internal static ServiceTest CheckStrategy;
}
internal sealed class SetterProperty {
    internal static SetterProperty AddMethod;
}
internal sealed class SetterTest {
    internal static SetterTest SearchProperty;
    internal static SetterTest RegisterReg;
}
internal sealed class SingletonProperty {
    internal static SingletonProperty SearchMethod;
}
internal sealed class SingletonTest {
    internal static SingletonTest DeleteProperty;
}
internal sealed class SpecificationObject {
    internal static SpecificationObject CalculateStrategy;
}
internal sealed class SpecificationProperty {
    internal static SpecificationProperty OrderQueue;
}
internal sealed class SpecificationTest {
    internal static SpecificationTest CreateTest;
    internal static SpecificationTest PushObject;
}
internal sealed class StateObject {
    internal static StateObject DisableStrategy;
}
internal sealed class StateProperty {
    internal static StateProperty IncludeQueue;
    internal static StateProperty ConcatQueue;
}
internal sealed class StateTest {
    internal static StateTest LoginTest;
}
internal sealed class StatusObject {
    internal static StatusObject StopStrategy;
}
internal sealed class StatusProperty {
    internal static StatusProperty ReadQueue;
}
internal sealed class StatusTest {
    internal static StatusTest PatchTest;
}
internal sealed class StrategyObject {
    internal static StrategyObject PublishReg;
}
internal sealed class StrategyProperty {
    internal static StrategyProperty SetObject;
    internal static StrategyProperty StartObject;
}
internal sealed class StrategyTest {
    internal static StrategyTest QueryBroadcaster;
}
internal sealed class StructObject {
    internal static StructObject FlushReg;
}
internal sealed class StructProperty {
    internal static StructProperty InstantiateObject;
}
internal sealed class StructTest {
    internal static StructTest OrderBroadcaster;
}
internal sealed class StubObject {
    internal static StubObject OrderReg;
}
internal sealed class StubProperty {
    internal static StubProperty SortObject;
}
internal sealed class StubTest {
    internal static StubTest LogoutBroadcaster;
    internal static StubTest ValidateObject;
}
internal sealed class SystemProperty {
    internal static SystemProperty CollectMethod;
}
internal sealed class SystemTest {
    internal static SystemTest ReflectProperty;
}
internal sealed class TagObject {
    internal static TagObject DefineReg;
}
internal sealed class TagProperty {
    internal static TagProperty PublishObject;
}
internal sealed class TagTest {
    internal static TagTest GetBroadcaster;
    internal static TagTest ManageTest;
    internal static TagTest SelectReg;
}
internal sealed class TaskObject {
    internal static TaskObject ConnectStrategy;
}
internal sealed class TaskProperty {
    internal static TaskProperty InsertQueue;
}
internal sealed class TaskTest {
    internal static TaskTest DisableTest;
    internal static TaskTest CheckTest;
    internal static TaskTest GetTest;
}
internal sealed class TemplateObject {
    internal static TemplateObject OrderStrategy;
}
internal sealed class TemplateProperty {
    internal static TemplateProperty WriteQueue;
}
internal sealed class TemplateTest {
    internal static TemplateTest DefineTest;
    internal static TemplateTest CloneProperty;
    internal static TemplateTest RemoveMethod;
    internal static TemplateTest CalculateMethod;
    internal static TemplateTest DeleteReg;
    internal static TemplateTest ExcludeReg;
    internal static TemplateTest ResetStrategy;
}
internal sealed class TestTest {
    internal static TestTest DefineBroadcaster;
}
internal sealed class TestsObject {
    internal static TestsObject MapReg;
}
internal sealed class TestsProperty {
    internal static TestsProperty CalculateObject;
}
internal sealed class TestsTest {
    internal static TestsTest RunBroadcaster;
}
internal sealed class ThreadProperty {
    internal static ThreadProperty CompareMethod;
}
internal sealed class ThreadTest {
    internal static ThreadTest CancelProperty;
}
internal sealed class TokenProperty {
    internal static TokenProperty CancelReg;
}
internal sealed class TokenTest {
    internal static TokenTest AssetProperty;
}
internal sealed class TokenizerObject {
    internal static TokenizerObject InterruptStrategy;
}
internal sealed class TokenizerProperty {
    internal static TokenizerProperty ConnectQueue;
}
internal sealed class TokenizerTest {
    internal static TokenizerTest ResetTest;
}
internal sealed class UtilsObject {
    internal static UtilsObject PostReg;
}
internal sealed class UtilsProperty {
    internal static UtilsProperty ResetObject;
}
/// <summary>
/// Sixteen static fields, matching MapperProperty's count. Each begins as null, and none is linked
/// to another, so clearing or replacing one does not touch the rest.
/// </summary>
internal sealed class UtilsTest {
    internal static UtilsTest CollectBroadcaster;
    internal static UtilsTest InitTest;
    internal static UtilsTest MoveTest;
    internal static UtilsTest ReflectTest;
    internal static UtilsTest IncludeProperty;
    internal static UtilsTest NewProperty;
    internal static UtilsTest LogoutProperty;
    internal static UtilsTest ConcatProperty;
    internal static UtilsTest UpdateObject;
    internal static UtilsTest DestroyObject;
    internal static UtilsTest RestartObject;
    internal static UtilsTest ReadMethod;
    internal static UtilsTest CalcReg;
    internal static UtilsTest GetStrategy;
    internal static UtilsTest NewStrategy;
    internal static UtilsTest ReflectMapper;
}
internal sealed class ValProperty {
    internal static ValProperty PrepareMethod;
}
internal sealed class ValTest {
    internal static ValTest UpdateProperty;
}
internal sealed class ValueObject {
    internal static ValueObject DisableMapper;
}
internal sealed class ValueProperty {
    internal static ValueProperty UpdateMethod;
}
internal sealed class ValueTest {
    internal static ValueTest InvokeTest;
}
internal sealed class VisitorObject {
    internal static VisitorObject SearchStrategy;
}
internal sealed class VisitorProperty {
    internal static VisitorProperty StartQueue;
}
internal sealed class VisitorTest {
    internal static VisitorTest InstantiateTest;
}
internal sealed class WatcherProperty {
    internal static WatcherProperty ConcatMethod;
    internal static WatcherProperty InterruptReg;
}
/// <summary>
/// Nine null-initialized static fields. Because the class is sealed and declares no constructor,
/// new WatcherTest() is the only way to make a value to store in them.
/// </summary>
internal sealed class WatcherTest {
    internal static WatcherTest CollectProperty;
    internal static WatcherTest InterruptObject;
    internal static WatcherTest PrepareObject;
    internal static WatcherTest CustomizeQueue;
    internal static WatcherTest DefineQueue;
    internal static WatcherTest CreateQueue;
    internal static WatcherTest SearchQueue;
    internal static WatcherTest ListQueue;
    internal static WatcherTest RemoveMapper;
}
internal sealed class WorkerProperty {
    internal static WorkerProperty PrintMethod;
}
internal sealed class WorkerTest {
    internal static WorkerTest ListProperty;
}
internal sealed class WrapperObject {
    internal static WrapperObject CancelMapper;
}
internal sealed class WrapperProperty {
    internal static WrapperProperty ResetMethod;
}
internal sealed class WrapperTest {
    internal static WrapperTest ConcatTest;
}
internal sealed class WriterProperty {
    internal static WriterProperty PushReg;
}
internal sealed class WriterTest {
    internal static WriterTest OrderProperty;
}
