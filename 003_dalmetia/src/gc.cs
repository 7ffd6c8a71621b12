/*
 * Declares one small static class, gc, and a long region of sealed placeholder classes. gc's three
 * methods are kept out of line: one forwards a call to SchemaStrategy.SetupObserver, one reports
 * whether gc's private self-typed field is null, and one returns that field. Nothing inside gc
 * assigns the field, so it keeps its default null. The region's classes declare only static fields
 * typed as their own class, with no methods, constructors or initializers, so every such field
 * starts as null and changes only when code elsewhere assigns it. None of the shown code links the
 * region's classes to gc or to each other.
 */
using System.Runtime.CompilerServices;

#pragma warning disable 1591

/// <summary>
/// gc has no instance members and its field is static, so its methods work without an instance and
/// all callers share one field slot.
/// </summary>
internal class gc
{

    /// <summary>
    /// Private and typed as gc itself, so only gc's own methods can read or write it by ordinary
    /// access. No line in this class assigns it, so it holds the default null that LogoutListener
    /// and ManageListener report.
    /// </summary>
    private static gc ValidateListener;

    /// <summary>
    /// NoInlining tells the JIT never to copy this method's body into its callers. Each call
    /// therefore stays a real frame that shows up in stack traces and in any method-based
    /// inspection of the call stack.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ReflectListener()
    {
        // Forwards with no arguments and ignores any result. No try block surrounds the call, so
        // any exception thrown by SetupObserver reaches the caller of ReflectListener unchanged.
        dalmetia.Strategies.SchemaStrategy.SetupObserver();
    }

    /// <summary>
    /// Same NoInlining rule as above, so this null test stays its own callable method rather than
    /// being folded into the caller as a constant.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool LogoutListener()
    {
        // Compares the shared field to null. Because gc never writes the field, this yields true
        // unless something outside ordinary field access has stored a gc instance there.
        return ValidateListener == null;
    }

    /// <summary>
    /// Kept out of line like the other two, so the field is read through a real call each time and
    /// not through an inlined load.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static gc ManageListener()
    {
        // Returns the shared reference as is, without creating anything. Given LogoutListener's
        // result, callers should expect null here and check before dereferencing.
        return ValidateListener;
    }


}


#region Classes

/// <summary>
/// Both fields are separate static slots of the same sealed type. Each can hold only an
/// AccountDecorator instance or null, and they may point to the same object or to different ones.
/// </summary>
internal sealed class AccountDecorator
{
    /// <summary>
    /// No initializer, so this field is null until some code assigns it. Reading a member through
    /// it before then would throw NullReferenceException.
    /// </summary>
    internal static AccountDecorator DefineCode;

    internal static AccountDecorator PrintConsumer;
}
/// <summary>
/// internal limits this type and its field to the declaring assembly. With no constructor declared,
/// C# supplies a parameterless one, so new AccountRef() is the only way to make a value for the
/// field.
/// </summary>
internal sealed class AccountRef
{
    internal static AccountRef StopContainer;
}
/// <summary>
/// Holds two independent static slots. Assigning one never changes the other.
/// </summary>
internal sealed class AccountSingleton
{
    internal static AccountSingleton ComputeTask;
    internal static AccountSingleton MapTask;
}
internal sealed class AccountValue
{
    internal static AccountValue CallParams;
}
/// <summary>
/// Like its neighbours, this class has no instance fields, so an instance carries nothing but
/// object identity. Comparing references is the only meaningful test between two values stored
/// here.
/// </summary>
internal sealed class AccountWrapper
{
    internal static AccountWrapper AddDecorator;
}
internal sealed class AdapterDecorator
{
    internal static AdapterDecorator CompareValue;
}
internal sealed class AdapterRef
{
    internal static AdapterRef SetupConsumer;
}
internal sealed class AdapterSingleton
{
    internal static AdapterSingleton ForgotTokenizer;
}
internal sealed class AdapterValue
{
    internal static AdapterValue FillParam;
}
internal sealed class AdapterWrapper
{
    internal static AdapterWrapper RegisterWrapper;
}
internal sealed class AdvisorDecorator
{
    internal static AdvisorDecorator RateValue;
}
internal sealed class AdvisorRef
{
    internal static AdvisorRef InitConsumer;
}
internal sealed class AdvisorSingleton
{
    internal static AdvisorSingleton CollectParameter;
}
internal sealed class AdvisorValue
{
    internal static AdvisorValue PushReponse;
}
internal sealed class AdvisorWrapper
{
    internal static AdvisorWrapper ForgotWrapper;
    internal static AdvisorWrapper CalculateStruct;
}
internal sealed class AlgoDecorator
{
    internal static AlgoDecorator ListValue;
}
/// <summary>
/// Eight static fields of type AlgoRef. All start as null and each is read or written on its own,
/// with no shared lock or ordering among them.
/// </summary>
internal sealed class AlgoRef
{
    internal static AlgoRef MoveConsumer;
    internal static AlgoRef LoginConsumer;
    internal static AlgoRef UpdateContainer;
    internal static AlgoRef CreateContainer;
    internal static AlgoRef DefineParam;
    internal static AlgoRef InvokeParam;
    internal static AlgoRef InterruptParam;
    internal static AlgoRef SortParams;
}
internal sealed class AlgoSingleton
{
    internal static AlgoSingleton SetupParameter;
}
internal sealed class AlgoValue
{
    internal static AlgoValue PatchReponse;
}
internal sealed class AlgoWrapper
{
    internal static AlgoWrapper LoginWrapper;
}
internal sealed class AnnotationDecorator
{
    internal static AnnotationDecorator PrepareCode;
}
/// <summary>
/// Nineteen self-typed static fields. Being static, each exists once for the whole application
/// domain, not once per AnnotationRef instance.
/// </summary>
internal sealed class AnnotationRef
{
    internal static AnnotationRef VisitContainer;
    internal static AnnotationRef VerifyOrder;
    internal static AnnotationRef VerifyParam;
    internal static AnnotationRef RunParam;
    internal static AnnotationRef VisitParam;
    internal static AnnotationRef CancelParam;
    internal static AnnotationRef PopReponse;
    internal static AnnotationRef PostReponse;
    internal static AnnotationRef PublishReponse;
    internal static AnnotationRef CountReponse;
    internal static AnnotationRef CheckReponse;
    internal static AnnotationRef RateReponse;
    internal static AnnotationRef CustomizeReponse;
    internal static AnnotationRef LoginReponse;
    internal static AnnotationRef DestroyParams;
    internal static AnnotationRef WriteParams;
    internal static AnnotationRef OrderParams;
    internal static AnnotationRef ConnectParams;
    internal static AnnotationRef AwakeParams;
}
internal sealed class AnnotationSingleton
{
    internal static AnnotationSingleton CollectTask;
}
internal sealed class AnnotationValue
{
    internal static AnnotationValue PatchParams;
}
internal sealed class AnnotationWrapper
{
    internal static AnnotationWrapper ValidateDecorator;
}
/// <summary>
/// Twenty static slots, each limited by sealing to an exact AttrDecorator or null. No subclass
/// instance can be stored, because none can exist.
/// </summary>
internal sealed class AttrDecorator
{
    internal static AttrDecorator GetSetter;
    internal static AttrDecorator DefineSetter;
    internal static AttrDecorator CompareSetter;
    internal static AttrDecorator IncludeSetter;
    internal static AttrDecorator AddSetter;
    internal static AttrDecorator CalculateSetter;
    internal static AttrDecorator ListSetter;
    internal static AttrDecorator CheckSetter;
    internal static AttrDecorator ManageSetter;
    internal static AttrDecorator ConcatSetter;
    internal static AttrDecorator RestartTokenizer;
    internal static AttrDecorator AwakeTokenizer;
    internal static AttrDecorator PatchTokenizer;
    internal static AttrDecorator InterruptTokenizer;
    internal static AttrDecorator RegisterTokenizer;
    internal static AttrDecorator RemoveTokenizer;
    internal static AttrDecorator TestTokenizer;
    internal static AttrDecorator ResetTokenizer;
    internal static AttrDecorator ReadTokenizer;
    internal static AttrDecorator AddTokenizer;
}
/// <summary>
/// A single static field whose type is the class itself. The class has no static constructor, so
/// touching the field runs no code beyond the runtime's type setup.
/// </summary>
internal sealed class AttrRef
{
    internal static AttrRef PushOrder;
}
internal sealed class AttrSingleton
{
    internal static AttrSingleton UpdateStruct;
}
internal sealed class AttrWrapper
{
    internal static AttrWrapper RemoveSingleton;
}
internal sealed class AttributeDecorator
{
    internal static AttributeDecorator NewSetter;
}
internal sealed class AttributeRef
{
    internal static AttributeRef AwakeOrder;
}
internal sealed class AttributeSingleton
{
    internal static AttributeSingleton CancelTask;
}
internal sealed class AttributeWrapper
{
    internal static AttributeWrapper SortSingleton;
}
internal sealed class AuthenticationDecorator
{
    internal static AuthenticationDecorator AwakeSetter;
}
internal sealed class AuthenticationRef
{
    internal static AuthenticationRef CheckOrder;
}
internal sealed class AuthenticationSingleton
{
    internal static AuthenticationSingleton OrderStruct;
}
internal sealed class AuthenticationWrapper
{
    internal static AuthenticationWrapper StopSingleton;
}
/// <summary>
/// Three unrelated static slots of type BaseDecorator, each defaulting to null.
/// </summary>
internal sealed class BaseDecorator
{
    internal static BaseDecorator CancelValue;
    internal static BaseDecorator PushParameter;
    internal static BaseDecorator ReadParameter;
}
internal sealed class BaseRef
{
    internal static BaseRef ComputeContainer;
}
internal sealed class BaseSingleton
{
    internal static BaseSingleton ResetParameter;
}
internal sealed class BaseValue
{
    internal static BaseValue ReflectReponse;
}
internal sealed class BaseWrapper
{
    internal static BaseWrapper PublishDecorator;
}
internal sealed class BridgeDecorator
{
    internal static BridgeDecorator CloneSetter;
}
internal sealed class BridgeRef
{
    internal static BridgeRef ResetOrder;
}
internal sealed class BridgeSingleton
{
    internal static BridgeSingleton NewStruct;
}
/// <summary>
/// Five BridgeWrapper fields. Each is static, so a value written through any code path is visible
/// to every later reader in the same application domain.
/// </summary>
internal sealed class BridgeWrapper
{
    internal static BridgeWrapper PrepareSingleton;
    internal static BridgeWrapper DeleteValue;
    internal static BridgeWrapper CountValue;
    internal static BridgeWrapper TestValue;
    internal static BridgeWrapper IncludeReponse;
}
internal sealed class BroadcasterDecorator
{
    internal static BroadcasterDecorator ForgotCode;
}
internal sealed class BroadcasterRef
{
    internal static BroadcasterRef DefineOrder;
}
internal sealed class BroadcasterSingleton
{
    internal static BroadcasterSingleton ValidateTask;
}
internal sealed class BroadcasterWrapper
{
    internal static BroadcasterWrapper DestroySingleton;
}
internal sealed class CallbackDecorator
{
    internal static CallbackDecorator PatchCode;
}
internal sealed class CallbackRef
{
    internal static CallbackRef FillContainer;
}
internal sealed class CallbackSingleton
{
    internal static CallbackSingleton SortTask;
}
internal sealed class CallbackValue
{
    internal static CallbackValue PrintParams;
}
internal sealed class CallbackWrapper
{
    internal static CallbackWrapper StopDecorator;
}
internal sealed class CandidateDecorator
{
    internal static CandidateDecorator DefineValue;
}
internal sealed class CandidateRef
{
    internal static CandidateRef PostConsumer;
}
/// <summary>
/// Two fields sharing the CandidateSingleton type. Despite the class name, nothing here limits how
/// many instances exist or forces the two fields to agree.
/// </summary>
internal sealed class CandidateSingleton
{
    internal static CandidateSingleton MoveTokenizer;
    internal static CandidateSingleton ChangeParameter;
}
internal sealed class CandidateValue
{
    internal static CandidateValue CheckParam;
}
internal sealed class CandidateWrapper
{
    internal static CandidateWrapper PrintWrapper;
    internal static CandidateWrapper EnableGlobal;
}
internal sealed class ClassDecorator
{
    internal static ClassDecorator OrderSetter;
}
internal sealed class ClassRef
{
    internal static ClassRef ReadOrder;
}
internal sealed class ClassSingleton
{
    internal static ClassSingleton PopStruct;
}
internal sealed class ClassWrapper
{
    internal static ClassWrapper TestSingleton;
}
internal sealed class ClientDecorator
{
    internal static ClientDecorator CheckValue;
}
internal sealed class ClientRef
{
    internal static ClientRef AssetConsumer;
}
internal sealed class ClientSingleton
{
    internal static ClientSingleton SortParameter;
    internal static ClientSingleton LoginContainer;
}
/// <summary>
/// Three static ClientValue slots. A null check is needed before each use, because nothing here
/// fills them.
/// </summary>
internal sealed class ClientValue
{
    internal static ClientValue InterruptReponse;
    internal static ClientValue RemoveReponse;
    internal static ClientValue RevertReponse;
}
internal sealed class ClientWrapper
{
    internal static ClientWrapper AssetWrapper;
}
internal sealed class CodeDecorator
{
    internal static CodeDecorator DisableRef;
}
internal sealed class CodeRef
{
    internal static CodeRef ReadStruct;
}
internal sealed class CodeSingleton
{
    internal static CodeSingleton LoginSetter;
}
internal sealed class CodeValue
{
    internal static CodeValue ForgotOrder;
}
internal sealed class CodeWrapper
{
    internal static CodeWrapper ReadInvocation;
    internal static CodeWrapper InterruptContainer;
}
internal sealed class CollectionDecorator
{
    internal static CollectionDecorator ReadValue;
}
internal sealed class CollectionRef
{
    internal static CollectionRef CreateConsumer;
}
internal sealed class CollectionSingleton
{
    /// <summary>
    /// Three independent static CollectionSingleton fields, all null at type load.
    /// </summary>
    internal static CollectionSingleton InsertParameter;
    internal static CollectionSingleton RevertContainer;
    internal static CollectionSingleton ChangeOrder;
}
internal sealed class CollectionValue
{
    internal static CollectionValue ResolveReponse;
}
internal sealed class CollectionWrapper
{
    internal static CollectionWrapper LogoutWrapper;
}
/// <summary>
/// Two ComparatorDecorator slots. The class defines no comparison members, so an instance held here
/// exposes only object's members.
/// </summary>
internal sealed class ComparatorDecorator
{
    internal static ComparatorDecorator InsertCode;
    internal static ComparatorDecorator ComputeCode;
}
internal sealed class ComparatorRef
{
    internal static ComparatorRef ReadContainer;
}
internal sealed class ComparatorSingleton
{
    internal static ComparatorSingleton PostTask;
}
internal sealed class ComparatorValue
{
    internal static ComparatorValue FlushParams;
}
internal sealed class ComparatorWrapper
{
    internal static ComparatorWrapper RegisterDecorator;
}
internal sealed class ComposerDecorator
{
    internal static ComposerDecorator CustomizeValue;
}
internal sealed class ComposerRef
{
    internal static ComposerRef SearchConsumer;
}
internal sealed class ComposerSingleton
{
    internal static ComposerSingleton PatchParameter;
    internal static ComposerSingleton RegisterParameter;
}
internal sealed class ComposerValue
{
    internal static ComposerValue ReadReponse;
}
internal sealed class ComposerWrapper
{
    internal static ComposerWrapper InstantiateDecorator;
}
internal sealed class ConfigDecorator
{
    internal static ConfigDecorator PopCode;
}
internal sealed class ConfigRef
{
    internal static ConfigRef PrintContainer;
}
internal sealed class ConfigSingleton
{
    internal static ConfigSingleton FillParameter;
}
internal sealed class ConfigValue
{
    internal static ConfigValue SetReponse;
}
internal sealed class ConfigWrapper
{
    internal static ConfigWrapper DefineDecorator;
}
internal sealed class ConfigurationDecorator
{
    internal static ConfigurationDecorator ListRef;
}
internal sealed class ConfigurationRef
{
    internal static ConfigurationRef InvokeGlobal;
    internal static ConfigurationRef CalcGlobal;
}
internal sealed class ConfigurationSingleton
{
    internal static ConfigurationSingleton GetTokenizer;
}
internal sealed class ConfigurationValue
{
    internal static ConfigurationValue GetParam;
}
internal sealed class ConfigurationWrapper
{
    internal static ConfigurationWrapper RevertInvocation;
}
internal sealed class ConnectionDecorator
{
    internal static ConnectionDecorator DisableCode;
    internal static ConnectionDecorator NewParams;
}
internal sealed class ConnectionRef
{
    internal static ConnectionRef ResetContainer;
}
internal sealed class ConnectionSingleton
{
    internal static ConnectionSingleton ChangeTask;
}
internal sealed class ConnectionValue
{
    internal static ConnectionValue InstantiateParams;
}
internal sealed class ConnectionWrapper
{
    internal static ConnectionWrapper PrintDecorator;
}
/// <summary>
/// Five ConsumerDecorator fields, each its own static storage location that starts as null.
/// </summary>
internal sealed class ConsumerDecorator
{
    internal static ConsumerDecorator RestartRef;
    internal static ConsumerDecorator RemoveTask;
    internal static ConsumerDecorator InitParam;
    internal static ConsumerDecorator CollectReponse;
    internal static ConsumerDecorator FillReponse;
}
internal sealed class ConsumerRef
{
    internal static ConsumerRef LoginStruct;
}
internal sealed class ConsumerSingleton
{
    internal static ConsumerSingleton InstantiateTokenizer;
}
internal sealed class ConsumerValue
{
    internal static ConsumerValue PostParam;
}
internal sealed class ConsumerWrapper
{
    internal static ConsumerWrapper LogoutInvocation;
    internal static ConsumerWrapper CancelParameter;
    internal static ConsumerWrapper StopConsumer;
}
internal sealed class ContainerDecorator
{
    internal static ContainerDecorator AwakeRef;
}
/// <summary>
/// Twenty static ContainerRef fields. Assigning any one of them affects only that field, and there
/// is no collection that groups them.
/// </summary>
internal sealed class ContainerRef
{
    internal static ContainerRef AssetStruct;
    internal static ContainerRef SearchStruct;
    internal static ContainerRef OrderGlobal;
    internal static ContainerRef SetupGlobal;
    internal static ContainerRef SortGlobal;
    internal static ContainerRef CollectGlobal;
    internal static ContainerRef CompareGlobal;
    internal static ContainerRef ViewGlobal;
    internal static ContainerRef AwakeGlobal;
    internal static ContainerRef RemoveGlobal;
    internal static ContainerRef TestGlobal;
    internal static ContainerRef LogoutGlobal;
    internal static ContainerRef ManageGlobal;
    internal static ContainerRef EnableConsumer;
    internal static ContainerRef StartConsumer;
    internal static ContainerRef DestroyConsumer;
    internal static ContainerRef ConnectConsumer;
    internal static ContainerRef QueryConsumer;
    internal static ContainerRef SelectConsumer;
    internal static ContainerRef CountConsumer;
}
internal sealed class ContainerSingleton
{
    internal static ContainerSingleton DeleteTokenizer;
}
internal sealed class ContainerValue
{
    internal static ContainerValue ResolveParam;
}
/// <summary>
/// Two self-typed static fields, which can hold the same ContainerWrapper instance, different ones,
/// or null.
/// </summary>
internal sealed class ContainerWrapper
{
    internal static ContainerWrapper ManageInvocation;
    internal static ContainerWrapper ReflectInvocation;
}
internal sealed class ContextDecorator
{
    internal static ContextDecorator CallValue;
}
internal sealed class ContextRef
{
    internal static ContextRef AssetGlobal;
}
internal sealed class ContextSingleton
{
    internal static ContextSingleton CheckTokenizer;
}
internal sealed class ContextValue
{
    internal static ContextValue IncludeParam;
}
internal sealed class ContextWrapper
{
    internal static ContextWrapper GetWrapper;
}
internal sealed class CreatorDecorator
{
    internal static CreatorDecorator PopSetter;
}
internal sealed class CreatorRef
{
    internal static CreatorRef CountOrder;
}
internal sealed class CreatorSingleton
{
    internal static CreatorSingleton FindStruct;
}
/// <summary>
/// Seven CreatorWrapper slots. Only code inside this assembly can reach them, because both the
/// class and the fields are internal.
/// </summary>
internal sealed class CreatorWrapper
{
    internal static CreatorWrapper RestartSingleton;
    internal static CreatorWrapper InitSingleton;
    internal static CreatorWrapper DeleteRef;
    internal static CreatorWrapper PopValue;
    internal static CreatorWrapper ViewValue;
    internal static CreatorWrapper ConcatTokenizer;
    internal static CreatorWrapper InitContainer;
}
internal sealed class CustomerDecorator
{
    internal static CustomerDecorator VerifyRef;
}
internal sealed class CustomerRef
{
    internal static CustomerRef ExcludeGlobal;
}
internal sealed class CustomerSingleton
{
    internal static CustomerSingleton CloneTokenizer;
}
internal sealed class CustomerValue
{
    internal static CustomerValue CloneParam;
}
internal sealed class CustomerWrapper
{
    internal static CustomerWrapper InitInvocation;
}
internal sealed class DatabaseDecorator
{
    internal static DatabaseDecorator GetValue;
}
internal sealed class DatabaseRef
{
    internal static DatabaseRef FindConsumer;
}
internal sealed class DatabaseSingleton
{
    internal static DatabaseSingleton RunTokenizer;
}
internal sealed class DatabaseValue
{
    internal static DatabaseValue CalculateParam;
}
internal sealed class DatabaseWrapper
{
    internal static DatabaseWrapper InvokeWrapper;
}
internal sealed class DecoratorDecorator
{
    internal static DecoratorDecorator NewRef;
}
internal sealed class DecoratorRef
{
    internal static DecoratorRef AwakeStruct;
}
internal sealed class DecoratorSingleton
{
    internal static DecoratorSingleton CreateSetter;
}
internal sealed class DecoratorValue
{
    internal static DecoratorValue MoveOrder;
}
/// <summary>
/// Nineteen static DecoratorWrapper fields. Because the type is sealed and has no members of its
/// own, every non-null value is a bare DecoratorWrapper object.
/// </summary>
internal sealed class DecoratorWrapper
{
    internal static DecoratorWrapper RemoveInvocation;
    internal static DecoratorWrapper CalculateInvocation;
    internal static DecoratorWrapper PatchWrapper;
    internal static DecoratorWrapper InstantiateValue;
    internal static DecoratorWrapper SelectSetter;
    internal static DecoratorWrapper CalcSetter;
    internal static DecoratorWrapper DefineParameter;
    internal static DecoratorWrapper RestartParameter;
    internal static DecoratorWrapper ListParameter;
    internal static DecoratorWrapper CustomizeParameter;
    internal static DecoratorWrapper EnableTask;
    internal static DecoratorWrapper InsertGlobal;
    internal static DecoratorWrapper CalculateGlobal;
    internal static DecoratorWrapper ManageConsumer;
    internal static DecoratorWrapper AwakeContainer;
    internal static DecoratorWrapper AssetContainer;
    internal static DecoratorWrapper CompareParam;
    internal static DecoratorWrapper OrderReponse;
    internal static DecoratorWrapper DisableParams;
}
internal sealed class DefinitionDecorator
{
    internal static DefinitionDecorator PrintSetter;
}
internal sealed class DefinitionRef
{
    internal static DefinitionRef ListOrder;
}
internal sealed class DefinitionSingleton
{
    internal static DefinitionSingleton WriteStruct;
}
internal sealed class DefinitionWrapper
{
    internal static DefinitionWrapper CheckSingleton;
}
internal sealed class DescriptorDecorator
{
    internal static DescriptorDecorator RestartValue;
}
internal sealed class DescriptorRef
{
    internal static DescriptorRef RegisterConsumer;
}
internal sealed class DescriptorSingleton
{
    internal static DescriptorSingleton InitTokenizer;
}
internal sealed class DescriptorValue
{
    internal static DescriptorValue LoginParam;
    internal static DescriptorValue AssetParam;
}
internal sealed class DescriptorWrapper
{
    internal static DescriptorWrapper IncludeWrapper;
}
/// <summary>
/// A single QuerySetter slot. Its type is sealed, so it can never hold a derived object.
/// </summary>
internal sealed class DicDecorator
{
    internal static DicDecorator QuerySetter;
}
internal sealed class DicRef
{
    internal static DicRef StopOrder;
    internal static DicRef CalcOrder;
}
internal sealed class DicSingleton
{
    internal static DicSingleton ExcludeStruct;
}
/// <summary>
/// Two DicWrapper fields that default to null and are not initialized in relation to each other.
/// </summary>
internal sealed class DicWrapper
{
    internal static DicWrapper CalcSingleton;
    internal static DicWrapper IncludeRef;
}
internal sealed class DispatcherDecorator
{
    internal static DispatcherDecorator CalcCode;
}
internal sealed class DispatcherRef
{
    internal static DispatcherRef ResolveOrder;
}
internal sealed class DispatcherSingleton
{
    internal static DispatcherSingleton CountTask;
}
internal sealed class DispatcherWrapper
{
    internal static DispatcherWrapper SearchDecorator;
}
/// <summary>
/// Five ErrorDecorator slots. The class does not derive from Exception, so values held here cannot
/// be thrown or caught.
/// </summary>
internal sealed class ErrorDecorator
{
    internal static ErrorDecorator VisitValue;
    internal static ErrorDecorator PopParameter;
    internal static ErrorDecorator ResolveConsumer;
    internal static ErrorDecorator ValidateConsumer;
    internal static ErrorDecorator PatchParam;
}
internal sealed class ErrorRef
{
    internal static ErrorRef InstantiateContainer;
}
internal sealed class ErrorSingleton
{
    internal static ErrorSingleton QueryParameter;
}
internal sealed class ErrorValue
{
    internal static ErrorValue VerifyReponse;
}
internal sealed class ErrorWrapper
{
    internal static ErrorWrapper DeleteDecorator;
}
internal sealed class EventDecorator
{
    internal static EventDecorator AssetCode;
}
/// <summary>
/// Fourteen static EventRef fields. Despite the class name, these are plain fields, not C# events,
/// so assignment replaces the stored reference and nothing is subscribed or raised.
/// </summary>
internal sealed class EventRef
{
    internal static EventRef OrderOrder;
    internal static EventRef UpdateParam;
    internal static EventRef SortParam;
    internal static EventRef CollectParam;
    internal static EventRef ManageParam;
    internal static EventRef RateParam;
    internal static EventRef RevertParam;
    internal static EventRef FindReponse;
    internal static EventRef WriteReponse;
    internal static EventRef SortReponse;
    internal static EventRef ConnectReponse;
    internal static EventRef QueryReponse;
    internal static EventRef StartParams;
    internal static EventRef GetParams;
}
internal sealed class EventSingleton
{
    internal static EventSingleton CalcTask;
}
internal sealed class EventWrapper
{
    internal static EventWrapper StartSingleton;
    internal static EventWrapper ReflectSingleton;
}
internal sealed class ExceptionDecorator
{
    internal static ExceptionDecorator FindValue;
    internal static ExceptionDecorator RateGlobal;
}
internal sealed class ExceptionRef
{
    internal static ExceptionRef AddGlobal;
}
internal sealed class ExceptionSingleton
{
    internal static ExceptionSingleton SelectTokenizer;
}
internal sealed class ExceptionValue
{
    internal static ExceptionValue SelectParam;
}
internal sealed class ExceptionWrapper
{
    internal static ExceptionWrapper InsertWrapper;
}
internal sealed class ExporterDecorator
{
    internal static ExporterDecorator VerifyValue;
    internal static ExporterDecorator QueryStruct;
}
internal sealed class ExporterRef
{
    internal static ExporterRef CheckConsumer;
}
internal sealed class ExporterSingleton
{
    internal static ExporterSingleton WriteParameter;
}
internal sealed class ExporterValue
{
    internal static ExporterValue ViewReponse;
}
internal sealed class ExporterWrapper
{
    internal static ExporterWrapper RateWrapper;
}
internal sealed class ExpressionDecorator
{
    internal static ExpressionDecorator InterruptValue;
}
internal sealed class ExpressionRef
{
    internal static ExpressionRef ResetConsumer;
}
internal sealed class ExpressionSingleton
{
    internal static ExpressionSingleton FindParameter;
}
internal sealed class ExpressionValue
{
    internal static ExpressionValue NewReponse;
}
internal sealed class ExpressionWrapper
{
    internal static ExpressionWrapper PushWrapper;
}
/// <summary>
/// Three FacadeDecorator fields, each a static reference that stays null until assigned elsewhere.
/// </summary>
internal sealed class FacadeDecorator
{
    internal static FacadeDecorator ExcludeSetter;
    internal static FacadeDecorator SetupSetter;
    internal static FacadeDecorator ListContainer;
}
internal sealed class FacadeRef
{
    internal static FacadeRef AddOrder;
}
internal sealed class FacadeSingleton
{
    internal static FacadeSingleton PostStruct;
}
internal sealed class FacadeWrapper
{
    internal static FacadeWrapper IncludeSingleton;
    internal static FacadeWrapper ForgotRef;
}
internal sealed class FactoryDecorator
{
    internal static FactoryDecorator ReflectCode;
    internal static FactoryDecorator EnableReponse;
}
internal sealed class FactoryRef
{
    internal static FactoryRef StartOrder;
}
internal sealed class FactorySingleton
{
    internal static FactorySingleton IncludeTask;
}
internal sealed class FactoryWrapper
{
    internal static FactoryWrapper NewSingleton;
}
internal sealed class FieldDecorator
{
    internal static FieldDecorator LogoutRef;
}
internal sealed class FieldRef
{
    internal static FieldRef InterruptGlobal;
}
internal sealed class FieldSingleton
{
    internal static FieldSingleton DefineTokenizer;
}
internal sealed class FieldValue
{
    internal static FieldValue ExcludeParam;
}
/// <summary>
/// Twenty FieldWrapper statics. Reads and writes are single reference operations on separate slots,
/// with no grouping or synchronization among them.
/// </summary>
internal sealed class FieldWrapper
{
    internal static FieldWrapper InstantiateWrapper;
    internal static FieldWrapper ExcludeWrapper;
    internal static FieldWrapper ReadWrapper;
    internal static FieldWrapper AddWrapper;
    internal static FieldWrapper ListWrapper;
    internal static FieldWrapper MoveWrapper;
    internal static FieldWrapper CancelWrapper;
    internal static FieldWrapper SetupDecorator;
    internal static FieldWrapper SelectDecorator;
    internal static FieldWrapper ManageDecorator;
    internal static FieldWrapper ReflectDecorator;
    internal static FieldWrapper ReadSingleton;
    internal static FieldWrapper LoginSingleton;
    internal static FieldWrapper PopRef;
    internal static FieldWrapper DestroyRef;
    internal static FieldWrapper FillRef;
    internal static FieldWrapper InitRef;
    internal static FieldWrapper RegisterCode;
    internal static FieldWrapper InstantiateSetter;
    internal static FieldWrapper CallSetter;
}
internal sealed class FilterDecorator
{
    internal static FilterDecorator DisableValue;
    internal static FilterDecorator CompareParameter;
    internal static FilterDecorator PublishContainer;
}
/// <summary>
/// Eight FilterRef fields. No filtering logic exists in the class, so they serve only as stored
/// references.
/// </summary>
internal sealed class FilterRef
{
    internal static FilterRef ConcatGlobal;
    internal static FilterRef VisitConsumer;
    internal static FilterRef EnableOrder;
    internal static FilterRef MapOrder;
    internal static FilterRef CompareOrder;
    internal static FilterRef PushParam;
    internal static FilterRef CalcParam;
    internal static FilterRef StopReponse;
}
internal sealed class FilterSingleton
{
    internal static FilterSingleton StopTokenizer;
}
internal sealed class FilterValue
{
    internal static FilterValue ResetParam;
}
internal sealed class FilterWrapper
{
    internal static FilterWrapper DefineWrapper;
}
internal sealed class GetterDecorator
{
    internal static GetterDecorator CreateValue;
}
internal sealed class GetterRef
{
    internal static GetterRef ListConsumer;
}
internal sealed class GetterSingleton
{
    internal static GetterSingleton MapParameter;
}
internal sealed class GetterValue
{
    internal static GetterValue CompareReponse;
}
/// <summary>
/// Four self-typed static fields. Like every class in this region, GetterWrapper has no getters or
/// properties, only fields.
/// </summary>
internal sealed class GetterWrapper
{
    internal static GetterWrapper FillWrapper;
    internal static GetterWrapper ManageRef;
    internal static GetterWrapper ReflectRef;
    internal static GetterWrapper ForgotConsumer;
}
/// <summary>
/// Eight GlobalDecorator statics, which are global in the usual static sense: one slot each per
/// application domain.
/// </summary>
internal sealed class GlobalDecorator
{
    internal static GlobalDecorator ViewRef;
    internal static GlobalDecorator PrintRef;
    internal static GlobalDecorator PrepareRef;
    internal static GlobalDecorator RegisterRef;
    internal static GlobalDecorator ReadTask;
    internal static GlobalDecorator AddTask;
    internal static GlobalDecorator SetParam;
    internal static GlobalDecorator ForgotParam;
}
internal sealed class GlobalRef
{
    internal static GlobalRef VisitStruct;
    internal static GlobalRef ComputeGlobal;
}
internal sealed class GlobalSingleton
{
    internal static GlobalSingleton RevertSetter;
    internal static GlobalSingleton PublishTask;
}
internal sealed class GlobalValue
{
    internal static GlobalValue ChangeParam;
}
/// <summary>
/// Twenty GlobalWrapper fields, each typed as the enclosing sealed class and null by default.
/// </summary>
internal sealed class GlobalWrapper
{
    internal static GlobalWrapper ValidateInvocation;
    internal static GlobalWrapper PostWrapper;
    internal static GlobalWrapper MapWrapper;
    internal static GlobalWrapper CloneWrapper;
    internal static GlobalWrapper SelectWrapper;
    internal static GlobalWrapper CountWrapper;
    internal static GlobalWrapper PopDecorator;
    internal static GlobalWrapper ResolveDecorator;
    internal static GlobalWrapper CallDecorator;
    internal static GlobalWrapper InsertDecorator;
    internal static GlobalWrapper InitDecorator;
    internal static GlobalWrapper DeleteSingleton;
    internal static GlobalWrapper MapSingleton;
    internal static GlobalWrapper InterruptSingleton;
    internal static GlobalWrapper QuerySingleton;
    internal static GlobalWrapper VerifySingleton;
    internal static GlobalWrapper CustomizeSingleton;
    internal static GlobalWrapper MapRef;
    internal static GlobalWrapper OrderRef;
    internal static GlobalWrapper ConnectRef;
}
/// <summary>
/// Three HelperDecorator slots, independent of one another and unset at start.
/// </summary>
internal sealed class HelperDecorator
{
    internal static HelperDecorator ForgotValue;
    internal static HelperDecorator InterruptSetter;
    internal static HelperDecorator ComputeReponse;
}
internal sealed class HelperRef
{
    internal static HelperRef DisableContainer;
}
internal sealed class HelperSingleton
{
    internal static HelperSingleton IncludeParameter;
}
internal sealed class HelperValue
{
    internal static HelperValue ManageReponse;
}
internal sealed class HelperWrapper
{
    internal static HelperWrapper DisableDecorator;
    internal static HelperWrapper PublishSetter;
}
internal sealed class IdentifierDecorator
{
    internal static IdentifierDecorator AddRef;
    internal static IdentifierDecorator CreateRef;
}
internal sealed class IdentifierRef
{
    internal static IdentifierRef DefineGlobal;
}
internal sealed partial class IdentifierSingleton
{
    /// <summary>
    /// The enclosing type is declared partial, so its declaration may be split across several
    /// places. This field still starts as null with no initializer.
    /// </summary>
    internal static IdentifierSingleton MapTokenizer;
}
internal sealed class IdentifierValue
{
    internal static IdentifierValue MapParam;
}
internal sealed class IdentifierWrapper
{
    internal static IdentifierWrapper ForgotInvocation;
    internal static IdentifierWrapper IncludeOrder;
}
internal sealed class ImporterDecorator
{
    internal static ImporterDecorator ResolveCode;
}
internal sealed class ImporterRef
{
    /// <summary>
    /// Two ImporterRef statics, each assignable separately and each null until then.
    /// </summary>
    internal static ImporterRef RemoveContainer;
    internal static ImporterRef InsertOrder;
}
internal sealed class ImporterSingleton
{
    internal static ImporterSingleton AssetParameter;
}
internal sealed class ImporterValue
{
    internal static ImporterValue InitReponse;
}
internal sealed class ImporterWrapper
{
    internal static ImporterWrapper SortDecorator;
    internal static ImporterWrapper ReflectTokenizer;
}
internal sealed class IndexerDecorator
{
    internal static IndexerDecorator UpdateValue;
}
internal sealed class IndexerRef
{
    internal static IndexerRef StopGlobal;
}
internal sealed class IndexerSingleton
{
    internal static IndexerSingleton PushTokenizer;
}
internal sealed class IndexerValue
{
    internal static IndexerValue RemoveParam;
}
internal sealed class IndexerWrapper
{
    internal static IndexerWrapper ComputeWrapper;
}
/// <summary>
/// Two InfoDecorator fields. No member of the class reads them, so any use of their values happens
/// in code that refers to InfoDecorator by name.
/// </summary>
internal sealed class InfoDecorator
{
    internal static InfoDecorator InitValue;
    internal static InfoDecorator CustomizeOrder;
}
internal sealed class InfoRef
{
    internal static InfoRef OrderContainer;
}
internal sealed class InfoSingleton
{
    internal static InfoSingleton StopParameter;
}
internal sealed class InfoValue
{
    internal static InfoValue RunReponse;
}
internal sealed class InfoWrapper
{
    internal static InfoWrapper MapDecorator;
}
internal sealed class InitializerDecorator
{
    internal static InitializerDecorator TestRef;
}
/// <summary>
/// Holds one static slot, like most classes in this region. It defaults to null and belongs to this
/// assembly only, since it is internal.
/// </summary>
internal sealed class InitializerRef
{
    internal static InitializerRef WriteGlobal;
}
#endregion
