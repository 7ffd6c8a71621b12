/*
 * Gives short file-local aliases to System primitive types and to app and library types. For
 * example, bstint is System.Int32, _payload is byte[], and _httphelper_q is HttpHelper closed over
 * ObserverRefItem. These aliases are scoped to this compilation unit and are interchangeable with
 * the types they name. ModelBootstrap's static constructor calls ObserverRefItem.RestartModel and
 * then FlushTest, which calls ObserverRefItem.RateContainer, so the first touch of ModelBootstrap
 * drives both calls in that order. The classes after it have no instance members. Each holds only
 * internal static fields typed as its own class, shared by the whole application domain and null
 * until assigned.
 */
using System;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using HtmlAgilityPack;
using DataCollect.Models;
using DevExpress.Utils;
using dalmetia;
using bstlib;
using alvonor;
using DataCollect.CCL;

using bstboo = System.Boolean;
using bstbyt = System.Byte;
using bstchr = System.Char;
using bstdec = System.Decimal;
using bstdtm = System.DateTime;
using bsterr = System.Exception;
using bstflt = System.Double;
using bstint = System.Int32;
using bstvod = System.Object;
using bstssb = System.SByte;
using bstsht = System.Int16;
using bstslg = System.Int64;
using bstssg = System.Single;
using bststr = System.String;
using bstuit = System.UInt32;
using bstulg = System.UInt64;
using bstups = System.UInt16;

using _log4net = log4net.ILog;
using _context_q = DataCollect.Models.ScrapyDbContext;
using _basedata_q = DataCollect.Models.BaseData;
using _chrome_q = DataCollect.CCL.ChromeTools;
using _config_q = DataCollect.Models.AppConfig;
using _dicstore_q = DataCollect.Helper.DictItemStore;
using _order_q = DataCollect.Models.PostModel;
using _httphelper_q = DataCollect.Helper.HttpHelper<ShopLinkApp.Items.ObserverRefItem>;
using _model_q = ShopLinkApp.Items.ObserverRefItem;
using _mapper_q = Cross.Models.NetMessage<DataCollect.Models.BaseData, object>;

using _bufor = System.Object;
using _payload = System.Byte[];

namespace ShopLinkApp.Items
{
  /// <summary>
  /// Holds no state of its own. Because the class declares a static constructor, the runtime runs
  /// that constructor exactly once per application domain, just before the first call to FlushTest
  /// or the first new ModelBootstrap(), and before that access continues.
  /// </summary>
  internal class ModelBootstrap
  {
    /// <summary>
    /// NoInlining keeps the JIT from merging this constructor into another method. If the
    /// constructor throws, the runtime wraps the error in TypeInitializationException, and each
    /// later use of ModelBootstrap in the same application domain throws again without rerunning
    /// it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    static ModelBootstrap()
    {
      // Runs before the RateContainer call reached through FlushTest below. If this call throws,
      // the constructor stops here and FlushTest is never reached.
      _model_q.RestartModel();
      // Calling FlushTest here does not restart type initialization, because the runtime already
      // treats ModelBootstrap as initializing on this thread. Trace of a first outside call to
      // FlushTest: the constructor runs RestartModel, then RateContainer. FlushTest's own body
      // then runs RateContainer again. So RateContainer runs twice on that first call and once on
      // each call after it.
      FlushTest();
    }

    /// <summary>
    /// NoInlining keeps FlushTest as its own frame rather than letting the JIT copy its body into
    /// callers, so it stays visible in stack traces and profiles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    internal static void FlushTest()
    {
      // The full type name here and the _model_q alias used in the constructor name the same
      // ObserverRefItem type. The call passes no arguments, and any value it returns is discarded.
      ShopLinkApp.Items.ObserverRefItem.RateContainer();
    }
  }

  /// <summary>
  /// No constructor is declared, so the language supplies a parameterless one. Because the class is
  /// internal, only this assembly, or one granted its internals, can name the type or create
  /// instances.
  /// </summary>
  internal sealed class AccountAccount
  {
    /// <summary>
    /// Reads null until some code stores an instance. Member access through it while it is null
    /// throws NullReferenceException, but conditional access such as NewInterceptor?.ToString()
    /// yields null instead.
    /// </summary>
    internal static AccountAccount NewInterceptor;
  }

  internal sealed class AccountCallback
  {
    internal static AccountCallback RegisterAccount;
  }

  internal sealed class AccountComposer
  {
    internal static AccountComposer SetIdentifier;
  }

  /// <summary>
  /// Its five fields are separate slots. Storing an instance in FlushHelper leaves
  /// ValidateCallback, SetupFilter, CallIdentifier and CheckIdentifier null.
  /// </summary>
  internal sealed class AccountWrapper
  {
    /// <summary>
    /// While two of these fields are unassigned, FlushHelper == ValidateCallback is true because
    /// null equals null. Once both are set, == is true only when both hold the same object, since
    /// the class defines no equality operator.
    /// </summary>
    internal static AccountWrapper FlushHelper;
    internal static AccountWrapper ValidateCallback;
    internal static AccountWrapper SetupFilter;
    internal static AccountWrapper CallIdentifier;
    internal static AccountWrapper CheckIdentifier;
  }

  /// <summary>
  /// Being sealed, the class allows no derived type, so CalcInterceptor can hold only null or an
  /// object created as exactly AdapterAccount.
  /// </summary>
  internal sealed class AdapterAccount
  {
    internal static AdapterAccount CalcInterceptor;
  }

  internal sealed class AdapterCallback
  {
    internal static AdapterCallback DisableComposer;
  }

  internal sealed class AdapterWrapper
  {
    /// <summary>
    /// An object stored here stays reachable through the static slot. The garbage collector keeps
    /// it alive until the field is overwritten or set back to null.
    /// </summary>
    internal static AdapterWrapper StopHelper;
  }

  internal sealed class AdvisorAccount
  {
    internal static AdvisorAccount StopIterator;
  }

  internal sealed class AdvisorCallback
  {
    internal static AdvisorCallback TestWatcher;
  }

  /// <summary>
  /// The class has no instance fields and no overrides, so its instances carry no data. The
  /// inherited Equals and GetHashCode compare by reference, so two separate new AdvisorWrapper()
  /// objects are never equal.
  /// </summary>
  internal sealed class AdvisorWrapper
  {
    internal static AdvisorWrapper ViewCallback;
    internal static AdvisorWrapper PrepareAccount;
    /// <summary>
    /// Assignment copies only the reference. Setting InvokeState and PatchState from one new
    /// AdvisorWrapper() makes both fields name the same single object.
    /// </summary>
    internal static AdvisorWrapper InvokeState;
    internal static AdvisorWrapper PatchState;
    internal static AdvisorWrapper DeleteIterator;
  }

  internal sealed class AlgoAccount
  {
    internal static AlgoAccount TestInterceptor;
  }

  internal sealed class AlgoCallback
  {
    internal static AlgoCallback ListComposer;
  }

  /// <summary>
  /// None of its six fields is readonly, so any code in the assembly can replace a value at any
  /// time. Later reads see whatever was stored last.
  /// </summary>
  internal sealed class AlgoWrapper
  {
    internal static AlgoWrapper LogoutHelper;
    internal static AlgoWrapper CompareAccount;
    internal static AlgoWrapper CustomizeComposer;
    internal static AlgoWrapper AssetWatcher;
    internal static AlgoWrapper ExcludeInterceptor;
    /// <summary>
    /// Nothing here locks or marks the field volatile. Code that writes it on one thread and reads
    /// it on another must provide its own synchronization to see the store.
    /// </summary>
    internal static AlgoWrapper CalculateInterceptor;
  }

  internal sealed class AnnotationAccount
  {
    internal static AnnotationAccount LogoutFilter;
    internal static AnnotationAccount DeleteIdentifier;
  }

  internal sealed class AnnotationCallback
  {
    internal static AnnotationCallback PrepareState;
  }

  internal sealed class AnnotationWrapper
  {
    internal static AnnotationWrapper ReadAccount;
  }

  /// <summary>
  /// No static constructor or field initializer is declared. The runtime may set up this type's
  /// statics at any point before the first field access, no code of this class runs then, and
  /// SelectIterator starts at null.
  /// </summary>
  internal sealed class AttrAccount
  {
    internal static AttrAccount SelectIterator;
  }

  internal sealed class AttrCallback
  {
    internal static AttrCallback ValidateWatcher;
    internal static AttrCallback IncludeWatcher;
  }

  /// <summary>
  /// All 14 fields start null. For example, AttrWrapper.InitFilter ?? AttrWrapper.LoginFilter stays
  /// null until at least one of the two is set.
  /// </summary>
  internal sealed class AttrWrapper
  {
    internal static AttrWrapper CountWrapper;
    internal static AttrWrapper CloneCallback;
    internal static AttrWrapper SelectCallback;
    internal static AttrWrapper SearchAccount;
    /// <summary>
    /// A type test such as AssetComposer is AttrWrapper is false while the field is null. It
    /// becomes true once any instance is stored, because no subclass or other type can be assigned
    /// to it.
    /// </summary>
    internal static AttrWrapper AssetComposer;
    internal static AttrWrapper PatchWatcher;
    internal static AttrWrapper MoveState;
    internal static AttrWrapper FindInterceptor;
    internal static AttrWrapper SelectInterceptor;
    internal static AttrWrapper IncludeFilter;
    internal static AttrWrapper PatchFilter;
    internal static AttrWrapper InitFilter;
    internal static AttrWrapper ComputeFilter;
    /// <summary>
    /// Reading this field runs no code and has no side effect. It only yields the reference
    /// currently stored.
    /// </summary>
    internal static AttrWrapper LoginFilter;
  }

  internal sealed class AttributeAccount
  {
    internal static AttributeAccount DestroyFilter;
  }

  internal sealed class AttributeCallback
  {
    internal static AttributeCallback ReadState;
  }

  internal sealed class AttributeWrapper
  {
    internal static AttributeWrapper PatchModel;
  }

  internal sealed class AuthenticationAccount
  {
    internal static AuthenticationAccount ResetIterator;
  }

  internal sealed class AuthenticationCallback
  {
    internal static AuthenticationCallback RevertComposer;
    internal static AuthenticationCallback PrepareIterator;
  }

  internal sealed class AuthenticationWrapper
  {
    internal static AuthenticationWrapper GetWrapper;
  }

  internal sealed class BaseAccount
  {
    internal static BaseAccount ExcludeFilter;
  }

  internal sealed class BaseCallback
  {
    internal static BaseCallback CalcWatcher;
  }

  /// <summary>
  /// Holds 20 static slots. Each exists once per application domain, not per object, so every new
  /// BaseWrapper() shares the same 20 values rather than getting copies.
  /// </summary>
  internal sealed class BaseWrapper
  {
    internal static BaseWrapper RunCallback;
    internal static BaseWrapper InstantiateCallback;
    internal static BaseWrapper ComputeCallback;
    internal static BaseWrapper DefineCallback;
    internal static BaseWrapper CalculateModel;
    internal static BaseWrapper InsertModel;
    internal static BaseWrapper IncludeModel;
    internal static BaseWrapper ExcludeAccount;
    internal static BaseWrapper CalculateAccount;
    /// <summary>
    /// Static fields belong to the type, not to any instance, so an instance's own state never
    /// includes DeleteAccount and serializing an instance leaves it out.
    /// </summary>
    internal static BaseWrapper DeleteAccount;
    internal static BaseWrapper VerifyAccount;
    internal static BaseWrapper NewAccount;
    internal static BaseWrapper QueryAccount;
    internal static BaseWrapper DestroyAccount;
    internal static BaseWrapper AssetAccount;
    internal static BaseWrapper CalculateComposer;
    internal static BaseWrapper QueryComposer;
    internal static BaseWrapper ManageComposer;
    internal static BaseWrapper FlushComposer;
    internal static BaseWrapper PrintComposer;
  }

  internal sealed class BridgeAccount
  {
    internal static BridgeAccount TestFilter;
  }

  internal sealed class BridgeCallback
  {
    internal static BridgeCallback InterruptState;
  }

  /// <summary>
  /// Each field accepts only its own class. BridgeWrapper.StartModel = new BridgeAccount() does not
  /// compile, because no conversion exists between the two sealed types.
  /// </summary>
  internal sealed class BridgeWrapper
  {
    internal static BridgeWrapper StartModel;
    internal static BridgeWrapper ResetAccount;
  }

  internal sealed class BroadcasterAccount
  {
    internal static BroadcasterAccount PopFilter;
  }

  internal sealed class BroadcasterCallback
  {
    internal static BroadcasterCallback CheckState;
  }

  internal sealed class BroadcasterWrapper
  {
    /// <summary>
    /// Checking this field for null and then reading it again can see two different values if
    /// another thread writes in between. Reading it once into a local keeps the check and the use
    /// consistent.
    /// </summary>
    internal static BroadcasterWrapper PostCallback;
    internal static BroadcasterWrapper RunFilter;
    internal static BroadcasterWrapper ResetIdentifier;
  }

  internal sealed class CallbackAccount
  {
    internal static CallbackAccount RevertState;
  }

  internal sealed class CallbackCallback
  {
    internal static CallbackCallback RemoveAccount;
  }

  internal sealed class CallbackComposer
  {
    internal static CallbackComposer PatchIdentifier;
  }

  /// <summary>
  /// The class does not override ToString, so calling it on a stored instance returns the full type
  /// name, "ShopLinkApp.Items.CallbackWrapper".
  /// </summary>
  internal sealed class CallbackWrapper
  {
    internal static CallbackWrapper WriteHelper;
  }

  internal sealed class CandidateAccount
  {
    internal static CandidateAccount ConcatIterator;
  }

  internal sealed class CandidateCallback
  {
    internal static CandidateCallback OrderWatcher;
  }

  internal sealed class CandidateWrapper
  {
    /// <summary>
    /// Passing this field to a method passes the reference it holds at that moment. Reassigning the
    /// field afterwards does not change what the callee already received.
    /// </summary>
    internal static CandidateWrapper ResetCallback;
  }

  internal sealed class ClassAccount
  {
    internal static ClassAccount RestartFilter;
  }

  internal sealed class ClassCallback
  {
    internal static ClassCallback RegisterWatcher;
  }

  internal sealed class ClassWrapper
  {
    /// <summary>
    /// Because this is a plain mutable field, ClassWrapper.PrepareCallback ??= new ClassWrapper()
    /// creates and stores an instance only while the field is null. Two threads doing this at once
    /// can each create one, and the last store wins.
    /// </summary>
    internal static ClassWrapper PrepareCallback;
    internal static ClassWrapper TestCallback;
    internal static ClassWrapper StartCallback;
    internal static ClassWrapper WriteCallback;
  }

  internal sealed class ClientAccount
  {
    internal static ClientAccount InsertIdentifier;
  }

  internal sealed class ClientCallback
  {
    internal static ClientCallback ForgotState;
  }

  internal sealed class CodeAccount
  {
    internal static CodeAccount RevertIterator;
  }

  internal sealed class CodeCallback
  {
    internal static CodeCallback InstantiateWatcher;
  }

  internal sealed class CodeWrapper
  {
    /// <summary>
    /// Comparing this field with a field of another class, as in CodeWrapper.CheckCallback ==
    /// CodeAccount.RevertIterator, does not compile. Neither sealed type converts to the other.
    /// </summary>
    internal static CodeWrapper CheckCallback;
    internal static CodeWrapper ListIdentifier;
  }

  internal sealed class CollectionAccount
  {
    internal static CollectionAccount ConcatFilter;
  }

  internal sealed class CollectionCallback
  {
    internal static CollectionCallback QueryState;
  }

  internal sealed class CollectionWrapper
  {
    /// <summary>
    /// As a static member, it can only be reached through the type name,
    /// CollectionWrapper.InsertAccount. Naming it through an instance reference is a compile error.
    /// </summary>
    internal static CollectionWrapper InsertAccount;
  }

  internal sealed class ComparatorAccount
  {
    internal static ComparatorAccount InitInterceptor;
  }

  internal sealed class ComparatorCallback
  {
    internal static ComparatorCallback IncludeComposer;
  }

  internal sealed class ComparatorWrapper
  {
    internal static ComparatorWrapper DefineHelper;
  }

  internal sealed class ComposerAccount
  {
    internal static ComposerAccount CallInterceptor;
  }

  internal sealed class ComposerCallback
  {
    internal static ComposerCallback RevertAccount;
  }

  internal sealed class ComposerComposer
  {
    internal static ComposerComposer GetIdentifier;
  }

  /// <summary>
  /// The 20 fields carry no ThreadStatic attribute, so all threads read and write one shared value
  /// per field, not a per-thread copy.
  /// </summary>
  internal sealed class ComposerWrapper
  {
    internal static ComposerWrapper FindHelper;
    internal static ComposerWrapper PrintHelper;
    internal static ComposerWrapper ReadWrapper;
    internal static ComposerWrapper StartWrapper;
    internal static ComposerWrapper ComputeWrapper;
    internal static ComposerWrapper LoginWrapper;
    internal static ComposerWrapper UpdateWrapper;
    internal static ComposerWrapper FillWrapper;
    internal static ComposerWrapper RateWrapper;
    internal static ComposerWrapper ForgotWrapper;
    internal static ComposerWrapper CancelWrapper;
    internal static ComposerWrapper PostWrapper;
    internal static ComposerWrapper StopWrapper;
    internal static ComposerWrapper RemoveWrapper;
    internal static ComposerWrapper DefineWrapper;
    internal static ComposerWrapper RegisterWrapper;
    internal static ComposerWrapper RevertWrapper;
    internal static ComposerWrapper ExcludeCallback;
    internal static ComposerWrapper CalculateCallback;
    /// <summary>
    /// Being an ordinary field, it can be passed by ref. Interlocked.CompareExchange(ref
    /// ComposerWrapper.ListCallback, candidate, null) stores candidate only if the field is still
    /// null and returns the previous value.
    /// </summary>
    internal static ComposerWrapper ListCallback;
  }

  internal sealed class ConfigAccount
  {
    internal static ConfigAccount PopInterceptor;
  }

  internal sealed class ConfigCallback
  {
    /// <summary>
    /// For reflection, internal counts as non-public.
    /// typeof(ConfigCallback).GetField("MapComposer", BindingFlags.Static | BindingFlags.NonPublic)
    /// finds it, and GetValue(null) reads it, since static fields take no target instance.
    /// </summary>
    internal static ConfigCallback MapComposer;
    internal static ConfigCallback PostComposer;
    internal static ConfigCallback AwakeState;
  }

  internal sealed class ConfigComposer
  {
    internal static ConfigComposer ForgotIdentifier;
  }

  /// <summary>
  /// Holds 20 independent static slots. Reflection calls such as GetFields do not promise to return
  /// them in declaration order, so code that enumerates them must not rely on their position.
  /// </summary>
  internal sealed class ConfigWrapper
  {
    internal static ConfigWrapper UpdateHelper;
    internal static ConfigWrapper FillHelper;
    internal static ConfigWrapper ConcatWrapper;
    internal static ConfigWrapper VisitWrapper;
    internal static ConfigWrapper PrintWrapper;
    internal static ConfigWrapper VerifyCallback;
    internal static ConfigWrapper RegisterCallback;
    internal static ConfigWrapper StopModel;
    internal static ConfigWrapper InstantiateAccount;
    internal static ConfigWrapper VisitAccount;
    internal static ConfigWrapper PopComposer;
    internal static ConfigWrapper DestroyComposer;
    internal static ConfigWrapper VisitComposer;
    internal static ConfigWrapper RunWatcher;
    internal static ConfigWrapper ComputeState;
    internal static ConfigWrapper CancelState;
    internal static ConfigWrapper StopState;
    internal static ConfigWrapper DeleteInterceptor;
    internal static ConfigWrapper DestroyInterceptor;
    /// <summary>
    /// Storing null here returns the field to the exact state it had before any assignment. No
    /// other record of an earlier value remains.
    /// </summary>
    internal static ConfigWrapper StartInterceptor;
  }

  internal sealed class ConfigurationAccount
  {
    internal static ConfigurationAccount ViewIterator;
  }

  internal sealed class ConfigurationCallback
  {
    internal static ConfigurationCallback CalculateWatcher;
  }

  internal sealed class ConfigurationWrapper
  {
    internal static ConfigurationWrapper WriteWrapper;
  }

  internal sealed class ConnectionAccount
  {
    internal static ConnectionAccount RateInterceptor;
  }

  internal sealed class ConnectionCallback
  {
    internal static ConnectionCallback StartComposer;
  }

  internal sealed class ConnectionWrapper
  {
    internal static ConnectionWrapper NewWrapper;
  }

  /// <summary>
  /// With eight independent slots, code may fill any subset. For example, setting CloneFilter and
  /// SortIdentifier leaves the other six fields null.
  /// </summary>
  internal sealed class ConsumerAccount
  {
    internal static ConsumerAccount CloneFilter;
    internal static ConsumerAccount OrderFilter;
    internal static ConsumerAccount ResolveFilter;
    internal static ConsumerAccount RestartIdentifier;
    internal static ConsumerAccount AssetIdentifier;
    internal static ConsumerAccount CreateIdentifier;
    internal static ConsumerAccount SortIdentifier;
    internal static ConsumerAccount CustomizeIdentifier;
  }

  internal sealed class ConsumerCallback
  {
    internal static ConsumerCallback InsertState;
  }

  internal sealed class ConsumerWrapper
  {
    internal static ConsumerWrapper LogoutCallback;
    internal static ConsumerWrapper RemoveWatcher;
    /// <summary>
    /// Using this field's value as a lock target while it is null makes lock throw
    /// ArgumentNullException. Reassigning it while locked gives later callers a different object to
    /// lock on.
    /// </summary>
    internal static ConsumerWrapper ComputeIdentifier;
  }

  internal sealed class ContainerAccount
  {
    internal static ContainerAccount PushInterceptor;
  }

  internal sealed class ContainerCallback
  {
    internal static ContainerCallback ViewComposer;
  }

  internal sealed class ContainerComposer
  {
    internal static ContainerComposer FillIdentifier;
  }

  /// <summary>
  /// Its eight fields may all point to one object or to eight separate ones. Only reference
  /// comparison tells these cases apart, since instances hold no data.
  /// </summary>
  internal sealed class ContainerWrapper
  {
    internal static ContainerWrapper LoginHelper;
    internal static ContainerWrapper InterruptWrapper;
    internal static ContainerWrapper CloneWrapper;
    internal static ContainerWrapper PatchWrapper;
    internal static ContainerWrapper PushWrapper;
    internal static ContainerWrapper CompareWrapper;
    internal static ContainerWrapper OrderComposer;
    /// <summary>
    /// The class overloads no operators, so ForgotInterceptor == null and ForgotInterceptor is null
    /// both perform the same plain reference check.
    /// </summary>
    internal static ContainerWrapper ForgotInterceptor;
  }

  internal sealed class ContextAccount
  {
    internal static ContextAccount CheckIterator;
  }

  internal sealed class ContextCallback
  {
    internal static ContextCallback DeleteWatcher;
    internal static ContextCallback ViewWatcher;
    /// <summary>
    /// Because the class is sealed, GetType() on any non-null value stored here always returns
    /// typeof(ContextCallback), never a derived type.
    /// </summary>
    internal static ContextCallback RestartWatcher;
  }

  internal sealed class ContextWrapper
  {
    internal static ContextWrapper FlushWrapper;
  }

  internal sealed class CreatorAccount
  {
    internal static CreatorAccount GetInterceptor;
  }

  internal sealed class CreatorCallback
  {
    internal static CreatorCallback CollectComposer;
  }

  internal sealed class CreatorComposer
  {
    internal static CreatorComposer CancelIdentifier;
  }

  internal sealed class CreatorWrapper
  {
    /// <summary>
    /// nameof(CreatorWrapper.AwakeHelper) evaluates at compile time to "AwakeHelper", so renaming
    /// the field updates such references with it.
    /// </summary>
    internal static CreatorWrapper AwakeHelper;
  }

  internal sealed class CustomerAccount
  {
    internal static CustomerAccount ReadFilter;
  }

  internal sealed class CustomerCallback
  {
    internal static CustomerCallback AddState;
  }

  internal sealed class CustomerWrapper
  {
    /// <summary>
    /// InitCallback and CallAccount are set and cleared separately. A value stored in one is not
    /// visible through the other unless the same reference is stored in both.
    /// </summary>
    internal static CustomerWrapper InitCallback;
    internal static CustomerWrapper CallAccount;
  }

  internal sealed class DatabaseAccount
  {
    internal static DatabaseAccount NewFilter;
  }

  internal sealed class DatabaseCallback
  {
    internal static DatabaseCallback AwakeWatcher;
  }

  internal sealed class DatabaseWrapper
  {
    internal static DatabaseWrapper CompareCallback;
  }

  internal sealed class DecoratorAccount
  {
    internal static DecoratorAccount QueryIterator;
  }

  internal sealed class DecoratorCallback
  {
    internal static DecoratorCallback InsertWatcher;
  }

  internal sealed class DecoratorWrapper
  {
    /// <summary>
    /// Any value stored here persists for the rest of the process's application domain. Nothing in
    /// this class clears it, so later operations see what earlier ones left behind.
    /// </summary>
    internal static DecoratorWrapper SetupWrapper;
    internal static DecoratorWrapper GetWatcher;
    internal static DecoratorWrapper RateWatcher;
  }

  internal sealed class DefinitionAccount
  {
    internal static DefinitionAccount OrderIterator;
  }

  internal sealed class DefinitionCallback
  {
    internal static DefinitionCallback CollectWatcher;
  }

  internal sealed class DefinitionWrapper
  {
    internal static DefinitionWrapper ConnectWrapper;
    internal static DefinitionWrapper RemoveComposer;
    internal static DefinitionWrapper SearchState;
  }

  internal sealed class DescriptorAccount
  {
    internal static DescriptorAccount InvokeIdentifier;
  }

  internal sealed class DescriptorCallback
  {
    internal static DescriptorCallback ConcatState;
  }

  internal sealed class DescriptorWrapper
  {
    /// <summary>
    /// All four fields share one declaring type, so any of them can be assigned from another, as in
    /// ComputeAccount = LogoutIterator, which copies whatever reference, or null, is there.
    /// </summary>
    internal static DescriptorWrapper ComputeAccount;
    internal static DescriptorWrapper InterruptComposer;
    internal static DescriptorWrapper ResolveWatcher;
    internal static DescriptorWrapper LogoutIterator;
  }

  internal sealed class DicAccount
  {
    internal static DicAccount ResolveInterceptor;
  }

  internal sealed class DicCallback
  {
    internal static DicCallback ReflectComposer;
  }

  internal sealed class DicWrapper
  {
    /// <summary>
    /// Used as a key in a dictionary or hash set, an instance hashes by reference. Adding the same
    /// stored instance twice keeps one entry, while two separate instances make two entries.
    /// </summary>
    internal static DicWrapper CountHelper;
  }

  internal sealed class DispatcherAccount
  {
    internal static DispatcherAccount FlushIterator;
  }

  internal sealed class DispatcherCallback
  {
    internal static DispatcherCallback ReadWatcher;
    internal static DispatcherCallback PrintIdentifier;
  }

  internal sealed class DispatcherWrapper
  {
    internal static DispatcherWrapper AwakeWrapper;
  }

  internal sealed class ErrorAccount
  {
    internal static ErrorAccount ReflectIterator;
  }

  internal sealed class ErrorCallback
  {
    internal static ErrorCallback InvokeWatcher;
  }

  internal sealed class ErrorWrapper
  {
    internal static ErrorWrapper CalcWrapper;
  }

  internal sealed class EventAccount
  {
    internal static EventAccount IncludeInterceptor;
  }

  internal sealed class EventCallback
  {
    internal static EventCallback AddComposer;
  }

  internal sealed class EventComposer
  {
    internal static EventComposer UpdateIdentifier;
  }

  /// <summary>
  /// Holds ten static slots. Converting a stored instance to object changes no data and copies
  /// nothing, because the type is a class and the conversion keeps the same reference.
  /// </summary>
  internal sealed class EventWrapper
  {
    internal static EventWrapper ComputeHelper;
    internal static EventWrapper AddWrapper;
    internal static EventWrapper PushAccount;
    internal static EventWrapper PublishAccount;
    internal static EventWrapper FindAccount;
    internal static EventWrapper SelectAccount;
    internal static EventWrapper CalcAccount;
    internal static EventWrapper ConnectAccount;
    internal static EventWrapper SetupAccount;
    /// <summary>
    /// A ref local such as ref EventWrapper r = ref EventWrapper.CallIterator aliases the slot
    /// itself, so a write through r changes the field directly.
    /// </summary>
    internal static EventWrapper CallIterator;
  }

  internal sealed class ExceptionAccount
  {
    internal static ExceptionAccount RemoveIterator;
  }

  internal sealed class ExceptionCallback
  {
    internal static ExceptionCallback StartWatcher;
  }

  internal sealed class ExceptionWrapper
  {
    internal static ExceptionWrapper RestartCallback;
  }

  internal sealed class ExporterAccount
  {
    internal static ExporterAccount PrintInterceptor;
  }

  internal sealed class ExporterCallback
  {
    internal static ExporterCallback PrepareComposer;
  }

  /// <summary>
  /// The class is sealed and its members are static, so no derived class can hide or replace
  /// MoveWrapper, ValidateWrapper or CloneComposer.
  /// </summary>
  internal sealed class ExporterWrapper
  {
    internal static ExporterWrapper MoveWrapper;
    internal static ExporterWrapper ValidateWrapper;
    internal static ExporterWrapper CloneComposer;
  }

  internal sealed class ExpressionAccount
  {
    internal static ExpressionAccount VisitInterceptor;
  }

  internal sealed class ExpressionCallback
  {
    internal static ExpressionCallback PushComposer;
  }

  internal sealed class ExpressionWrapper
  {
    internal static ExpressionWrapper RevertHelper;
  }

  internal sealed class FacadeAccount
  {
    internal static FacadeAccount QueryFilter;
  }

  internal sealed class FacadeCallback
  {
    internal static FacadeCallback RunState;
  }

  internal sealed class FacadeWrapper
  {
    internal static FacadeWrapper NewModel;
  }

  /// <summary>
  /// Three fields of its own type let code keep up to three distinct FactoryAccount references at
  /// once. They are all null before assignment.
  /// </summary>
  internal sealed class FactoryAccount
  {
    internal static FactoryAccount RegisterFilter;
    internal static FactoryAccount AddIdentifier;
    internal static FactoryAccount ReadIdentifier;
  }

  internal sealed class FactoryCallback
  {
    internal static FactoryCallback InstantiateState;
  }

  internal sealed class FactoryWrapper
  {
    internal static FactoryWrapper StartAccount;
  }

  internal sealed class FieldAccount
  {
    internal static FieldAccount CheckFilter;
  }

  internal sealed class FieldCallback
  {
    internal static FieldCallback ResetState;
  }

  /// <summary>
  /// The field's type is its declaring class. This compiles without any instance existing, because
  /// a static field only stores a reference.
  /// </summary>
  internal sealed class FieldWrapper
  {
    internal static FieldWrapper SortCallback;
    internal static FieldWrapper PublishIterator;
    internal static FieldWrapper PrepareIdentifier;
  }

  internal sealed class FilterAccount
  {
    internal static FilterAccount ReflectInterceptor;
  }

  internal sealed class FilterCallback
  {
    internal static FilterCallback NewComposer;
  }

  internal sealed class FilterComposer
  {
    internal static FilterComposer PublishIdentifier;
  }

  internal sealed class FilterWrapper
  {
    internal static FilterWrapper AssetHelper;
  }

  internal sealed class GetterAccount
  {
    internal static GetterAccount PublishFilter;
  }

  internal sealed class GetterCallback
  {
    internal static GetterCallback IncludeState;
  }

  internal sealed class GetterWrapper
  {
    internal static GetterWrapper CancelModel;
  }

  internal sealed class GlobalAccount
  {
    internal static GlobalAccount DefineIterator;
  }

  internal sealed class GlobalCallback
  {
    internal static GlobalCallback PublishWatcher;
  }

  internal sealed class GlobalWrapper
  {
    internal static GlobalWrapper SearchCallback;
  }

  internal sealed class HelperAccount
  {
    internal static HelperAccount DefineState;
  }

  internal sealed class HelperCallback
  {
    internal static HelperCallback ChangeAccount;
  }

  internal sealed class HelperComposer
  {
    internal static HelperComposer ValidateIdentifier;
  }

  /// <summary>
  /// Its seven fields start null. Testing them with HelperWrapper.TestHelper is not null &amp;&amp;
  /// HelperWrapper.LoginComposer is not null is false until both are assigned.
  /// </summary>
  internal sealed class HelperWrapper
  {
    internal static HelperWrapper TestHelper;
    internal static HelperWrapper InterruptCallback;
    internal static HelperWrapper RevertCallback;
    internal static HelperWrapper LoginComposer;
    internal static HelperWrapper AwakeComposer;
    internal static HelperWrapper ViewIdentifier;
    internal static HelperWrapper CalcIdentifier;
  }

  internal sealed class IdentifierAccount
  {
    internal static IdentifierAccount InterruptInterceptor;
  }

  internal sealed class IdentifierCallback
  {
    internal static IdentifierCallback ResetComposer;
  }

  internal sealed class IdentifierComposer
  {
    internal static IdentifierComposer InstantiateIdentifier;
  }

  /// <summary>
  /// Holds 20 static slots. Assigning one, for example CheckWrapper = new IdentifierWrapper(),
  /// makes exactly one of them non-null and leaves the other 19 null.
  /// </summary>
  internal sealed class IdentifierWrapper
  {
    internal static IdentifierWrapper CustomizeHelper;
    internal static IdentifierWrapper RateHelper;
    internal static IdentifierWrapper ChangeHelper;
    internal static IdentifierWrapper ExcludeWrapper;
    internal static IdentifierWrapper CalculateWrapper;
    internal static IdentifierWrapper ViewWrapper;
    internal static IdentifierWrapper RestartWrapper;
    internal static IdentifierWrapper CheckWrapper;
    internal static IdentifierWrapper DisableWrapper;
    internal static IdentifierWrapper DestroyWrapper;
    internal static IdentifierWrapper ManageWrapper;
    internal static IdentifierWrapper PrepareWrapper;
    internal static IdentifierWrapper InstantiateWrapper;
    internal static IdentifierWrapper SelectWrapper;
    internal static IdentifierWrapper PopAccount;
    internal static IdentifierWrapper SetAccount;
    internal static IdentifierWrapper OrderAccount;
    internal static IdentifierWrapper WriteAccount;
    internal static IdentifierWrapper CustomizeAccount;
    /// <summary>
    /// Reading InitAccount before any store yields null, so member access such as
    /// InitAccount.GetHashCode() throws NullReferenceException until an instance is assigned.
    /// </summary>
    internal static IdentifierWrapper InitAccount;
  }

  /// <summary>
  /// Its four fields are independent. Storing the same new ImporterAccount() in CallFilter and
  /// TestIdentifier makes object.ReferenceEquals(CallFilter, TestIdentifier) true.
  /// </summary>
  internal sealed class ImporterAccount
  {
    internal static ImporterAccount CallFilter;
    internal static ImporterAccount DisableFilter;
    internal static ImporterAccount ManageFilter;
    internal static ImporterAccount TestIdentifier;
  }

  internal sealed class ImporterCallback
  {
    internal static ImporterCallback ChangeWatcher;
  }

  internal sealed class ImporterWrapper
  {
    internal static ImporterWrapper ManageCallback;
  }

  internal sealed class IndexerAccount
  {
    internal static IndexerAccount RegisterIterator;
  }

  internal sealed class IndexerCallback
  {
    internal static IndexerCallback FlushWatcher;
  }

  internal sealed class IndexerWrapper
  {
    internal static IndexerWrapper MapCallback;
  }

  internal sealed class InfoAccount
  {
    internal static InfoAccount ValidateFilter;
  }

  internal sealed class InfoCallback
  {
    internal static InfoCallback CollectState;
  }

  internal sealed class InfoWrapper
  {
    internal static InfoWrapper RateCallback;
    internal static InfoWrapper ViewAccount;
    internal static InfoWrapper LoginWatcher;
  }

  internal sealed class InitializerAccount
  {
    internal static InitializerAccount RegisterInterceptor;
  }

  internal sealed class InitializerCallback
  {
    internal static InitializerCallback InitComposer;
  }

  internal sealed class InitializerWrapper
  {
    internal static InitializerWrapper MapWrapper;
  }

  internal sealed class InstanceAccount
  {
    internal static InstanceAccount InterruptIterator;
  }

  internal sealed class InstanceCallback
  {
    internal static InstanceCallback ResetWatcher;
  }

  /// <summary>
  /// Its five fields accept only InstanceWrapper references. An attempt to store an InstanceAccount
  /// or InstanceCallback here fails at compile time.
  /// </summary>
  internal sealed class InstanceWrapper
  {
    internal static InstanceWrapper AssetWrapper;
    internal static InstanceWrapper PatchCallback;
    internal static InstanceWrapper InterruptAccount;
    internal static InstanceWrapper DefineWatcher;
    internal static InstanceWrapper ResolveState;
  }

  internal sealed class InterceptorAccount
  {
    internal static InterceptorAccount RunInterceptor;
    internal static InterceptorAccount VisitIterator;
  }

  internal sealed class InterceptorCallback
  {
    internal static InterceptorCallback DeleteComposer;
  }

  internal sealed class InterceptorComposer
  {
    internal static InterceptorComposer QueryIdentifier;
  }

  internal sealed class InterceptorWrapper
  {
    internal static InterceptorWrapper ResolveHelper;
  }

  internal sealed class InterpreterAccount
  {
    internal static InterpreterAccount InvokeFilter;
  }

  internal sealed class InterpreterCallback
  {
    internal static InterpreterCallback ForgotWatcher;
  }

  internal sealed class InterpreterWrapper
  {
    internal static InterpreterWrapper OrderCallback;
    internal static InterpreterWrapper PopIdentifier;
  }

  internal sealed class InvocationAccount
  {
    internal static InvocationAccount InvokeIterator;
  }

  internal sealed class InvocationCallback
  {
    internal static InvocationCallback RegisterComposer;
  }

  internal sealed class InvocationWrapper
  {
    internal static InvocationWrapper SetWrapper;
  }

  internal sealed class IssuerAccount
  {
    internal static IssuerAccount TestIterator;
  }

  internal sealed class IssuerCallback
  {
    internal static IssuerCallback ListWatcher;
  }

  internal sealed class IssuerWrapper
  {
    internal static IssuerWrapper InitWrapper;
  }

  internal sealed class ItemAccount
  {
    internal static ItemAccount CalcIterator;
    internal static ItemAccount SortIterator;
  }

  internal sealed class ItemCallback
  {
    internal static ItemCallback PushWatcher;
    internal static ItemCallback PostWatcher;
  }

  /// <summary>
  /// Holds twelve static slots, one shared copy each for the whole application domain, all null
  /// until assigned.
  /// </summary>
  internal sealed class ItemWrapper
  {
    internal static ItemWrapper MoveCallback;
    internal static ItemWrapper AssetCallback;
    internal static ItemWrapper AwakeCallback;
    internal static ItemWrapper MoveModel;
    internal static ItemWrapper PrepareModel;
    internal static ItemWrapper InterruptWatcher;
    internal static ItemWrapper FillWatcher;
    internal static ItemWrapper ConnectState;
    internal static ItemWrapper AddFilter;
    internal static ItemWrapper ConnectFilter;
    internal static ItemWrapper FindIdentifier;
    /// <summary>
    /// Being the last of twelve has no effect, because static fields with no initializers do not
    /// depend on each other's order.
    /// </summary>
    internal static ItemWrapper RateIdentifier;
  }

  internal sealed class IteratorAccount
  {
    internal static IteratorAccount ReadInterceptor;
  }

  internal sealed class IteratorCallback
  {
    internal static IteratorCallback VerifyComposer;
  }

  internal sealed class IteratorComposer
  {
    internal static IteratorComposer ManageIdentifier;
  }

  internal sealed class IteratorWrapper
  {
    internal static IteratorWrapper CalcHelper;
    internal static IteratorWrapper ResolveComposer;
  }

  internal sealed class ListenerAccount
  {
    internal static ListenerAccount CustomizeFilter;
  }

  internal sealed class ListenerCallback
  {
    internal static ListenerCallback OrderState;
  }

  internal sealed class ListenerWrapper
  {
    internal static ListenerWrapper CollectAccount;
  }

  internal sealed class ManagerAccount
  {
    internal static ManagerAccount RateFilter;
  }

  /// <summary>
  /// Holds 19 static slots. Code that reads several of them, for example ManageState and then
  /// StartState, can see a mix of old and new values if another thread assigns them in between,
  /// since nothing groups the reads.
  /// </summary>
  internal sealed class ManagerCallback
  {
    internal static ManagerCallback ManageState;
    internal static ManagerCallback StartState;
    internal static ManagerCallback SelectState;
    internal static ManagerCallback PatchInterceptor;
    internal static ManagerCallback SetInterceptor;
    internal static ManagerCallback PublishInterceptor;
    internal static ManagerCallback ComputeInterceptor;
    internal static ManagerCallback LoginInterceptor;
    internal static ManagerCallback ManageIterator;
    internal static ManagerCallback AssetIterator;
    internal static ManagerCallback CreateIterator;
    internal static ManagerCallback MoveFilter;
    internal static ManagerCallback EnableFilter;
    internal static ManagerCallback GetFilter;
    internal static ManagerCallback FlushFilter;
    internal static ManagerCallback MapIdentifier;
    internal static ManagerCallback ReflectIdentifier;
    internal static ManagerCallback SelectIdentifier;
    /// <summary>
    /// A stored instance can be read through conditional access, as in InitIdentifier?.GetType(),
    /// which yields null rather than throwing while the field is unset.
    /// </summary>
    internal static ManagerCallback InitIdentifier;
  }

  /// <summary>
  /// Its six fields are mutable and shared. A value stored by any code in the assembly is the value
  /// every other reader then sees.
  /// </summary>
  internal sealed class ManagerWrapper
  {
    internal static ManagerWrapper RunAccount;
    internal static ManagerWrapper LogoutAccount;
    internal static ManagerWrapper CloneWatcher;
    internal static ManagerWrapper CalcState;
    internal static ManagerWrapper DestroyIterator;
    internal static ManagerWrapper ResolveIdentifier;
  }

  internal sealed class MapperAccount
  {
    internal static MapperAccount SetupIterator;
  }

  internal sealed class MapperCallback
  {
    internal static MapperCallback SetWatcher;
  }

  internal sealed class MapperWrapper
  {
    internal static MapperWrapper NewCallback;
  }

  internal sealed class MappingAccount
  {
    internal static MappingAccount CompareIterator;
  }

  internal sealed class MappingCallback
  {
    internal static MappingCallback MapWatcher;
  }

  internal sealed class MappingWrapper
  {
    internal static MappingWrapper CustomizeWrapper;
    internal static MappingWrapper ConnectCallback;
  }

  internal sealed class MerchantAccount
  {
    internal static MerchantAccount DefineFilter;
  }

  internal sealed class MerchantCallback
  {
    internal static MerchantCallback FindState;
  }

  internal sealed class MerchantWrapper
  {
    internal static MerchantWrapper TestAccount;
  }

  internal sealed class MessageAccount
  {
    internal static MessageAccount OrderInterceptor;
  }

  internal sealed class MessageCallback
  {
    internal static MessageCallback InsertComposer;
  }

  internal sealed class MessageComposer
  {
    internal static MessageComposer LogoutIdentifier;
  }

  internal sealed class MessageWrapper
  {
    internal static MessageWrapper ForgotHelper;
  }

  internal sealed class MethodAccount
  {
    internal static MethodAccount PrepareFilter;
  }

  internal sealed class MethodCallback
  {
    internal static MethodCallback ReflectState;
  }

  internal sealed class MethodWrapper
  {
    internal static MethodWrapper PopModel;
  }

  internal sealed class MockAccount
  {
    internal static MockAccount VerifyFilter;
  }

  internal sealed class MockCallback
  {
    internal static MockCallback UpdateWatcher;
    internal static MockCallback CountWatcher;
    internal static MockCallback NewState;
    internal static MockCallback PushFilter;
  }

  /// <summary>
  /// Five fields of one type, all starting at null. MockWrapper.GetCallback ==
  /// MockWrapper.RevertFilter holds until at least one is assigned a different reference.
  /// </summary>
  internal sealed class MockWrapper
  {
    internal static MockWrapper GetCallback;
    internal static MockWrapper DestroyCallback;
    internal static MockWrapper DestroyModel;
    internal static MockWrapper VisitFilter;
    internal static MockWrapper RevertFilter;
  }

  internal sealed class ModelAccount
  {
    internal static ModelAccount MoveInterceptor;
  }

  internal sealed class ModelCallback
  {
    internal static ModelCallback DefineAccount;
  }

  internal sealed class ModelComposer
  {
    internal static ModelComposer PushIdentifier;
  }

  internal sealed class ModelWrapper
  {
    internal static ModelWrapper PublishHelper;
  }

  internal sealed class ObjectAccount
  {
    internal static ObjectAccount ChangeInterceptor;
  }

  internal sealed class ObjectCallback
  {
    internal static ObjectCallback WriteComposer;
  }

  internal sealed class ObjectWrapper
  {
    internal static ObjectWrapper InvokeWrapper;
  }

  internal sealed class ObserverAccount
  {
    internal static ObserverAccount ReflectFilter;
  }

  internal sealed class ObserverCallback
  {
    internal static ObserverCallback CallState;
  }

  internal sealed class ObserverWrapper
  {
    internal static ObserverWrapper ConcatCallback;
  }

  /// <summary>
  /// Holds eight static slots. Clearing one by storing null leaves any object it held reachable
  /// through the other fields if they name the same instance.
  /// </summary>
  internal sealed class OrderWrapper
  {
    internal static OrderWrapper InsertWrapper;
    internal static OrderWrapper CompareInterceptor;
    internal static OrderWrapper SetupInterceptor;
    internal static OrderWrapper LogoutInterceptor;
    internal static OrderWrapper PostInterceptor;
    internal static OrderWrapper ExcludeIterator;
    internal static OrderWrapper MapIterator;
    /// <summary>
    /// The field belongs to OrderWrapper alone. A field with the same name in another class would
    /// be a separate slot with its own type.
    /// </summary>
    internal static OrderWrapper ListIterator;
  }

  internal sealed class PageAccount
  {
    internal static PageAccount SetIterator;
  }

  internal sealed class PageCallback
  {
    internal static PageCallback AddWatcher;
  }

  internal sealed class PageWrapper
  {
    internal static PageWrapper SortWrapper;
  }

  internal sealed class ParamAccount
  {
    internal static ParamAccount FillInterceptor;
  }

  internal sealed class ParamCallback
  {
    internal static ParamCallback TestComposer;
  }

  internal sealed class ParamWrapper
  {
    internal static ParamWrapper VerifyWrapper;
  }

  internal sealed class ParameterAccount
  {
    internal static ParameterAccount SortFilter;
  }

  internal sealed class ParameterCallback
  {
    internal static ParameterCallback CompareState;
  }

  /// <summary>
  /// MapAccount, WriteWatcher and CheckInterceptor can each hold its own ParameterWrapper or share
  /// one. Sharing is visible only through reference comparison.
  /// </summary>
  internal sealed class ParameterWrapper
  {
    internal static ParameterWrapper MapAccount;
    internal static ParameterWrapper WriteWatcher;
    internal static ParameterWrapper CheckInterceptor;
  }

  internal sealed class ParamsAccount
  {
    internal static ParamsAccount ValidateInterceptor;
  }

  /// <summary>
  /// The two fields start null and change only by direct assignment. No method in this class
  /// touches them.
  /// </summary>
  internal sealed class ParamsCallback
  {
    internal static ParamsCallback EnableComposer;
    internal static ParamsCallback DestroyIdentifier;
  }

  internal sealed class ParamsComposer
  {
    /// <summary>
    /// Like each holder field above, it keeps a single shared reference of its own declaring type,
    /// null until code in the assembly stores an instance.
    /// </summary>
    internal static ParamsComposer VisitIdentifier;
  }
}
