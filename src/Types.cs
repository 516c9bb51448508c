// Layout tags of the driver's native records: all access is by byte offset.

namespace std
{
    internal struct _Container_base0 { }
    internal struct aaa { }
    internal struct aab { }
    internal struct aad { }
    internal struct aaf { }
    internal struct aah { }
    internal struct aaj { }
    internal struct aan { }
    internal struct aao { }
    internal struct aap { }
    internal struct aau { }
    internal struct aav { }
    internal struct aaw { }
    internal struct aax { }
    internal struct aay { }
    internal struct aaz { }
    internal struct abb { }
    internal struct abd { }
    internal struct abe { }
    internal struct abf { }
    internal struct abi { }
    internal struct aca { }
    internal struct acb { }
    internal struct ach { }
    /// <summary>
    /// A 32-byte tree node. BuyHeadNode links words 0, 4 and 8 to the node itself and sets bytes 12
    /// and 13 to 1 for the head of an empty tree.
    /// </summary>
    internal struct acl { }
    /// <summary>
    /// A tree whose first word points to an acl head node; FreeTree frees the nodes under the root
    /// kept at 4 of that head, then the head.
    /// </summary>
    internal struct acm { }
    internal struct acn { }
    internal struct acq { }
    internal struct at { }
    internal struct fc { }
    internal struct ob { }
    internal struct om { }
    internal struct pf { }
    internal struct pg { }
    internal struct pi { }
    internal struct po { }
    internal struct pp { }
    internal struct pw { }
    internal struct pz { }
    internal struct qd { }
    internal struct ql { }
    internal struct rl { }
    internal struct rm { }
    internal struct rn { }
    internal struct tc { }
    internal struct te { }
    internal struct tg { }
    internal struct th { }
    internal struct ti { }
    internal struct tj { }
    internal struct tk { }
    internal struct tm { }
    internal struct tn { }
    internal struct to { }
    internal struct tp { }
    internal struct tq { }
    internal struct xv { }
    internal struct yg { }
    internal struct yr { }
    internal struct yu { }
    internal struct yv { }
    internal struct yw { }
    internal struct yz { }
    internal struct za { }
    internal struct zd { }
    internal struct ze { }
    internal struct zk { }
    internal struct zl { }
    internal struct zm { }
    internal struct zn { }
    internal struct zo { }
    internal struct zp { }
    internal struct zq { }
    internal struct zr { }
    internal struct zs { }
    internal struct zt { }
    internal struct zu { }
    internal struct zv { }
    internal struct zw { }
    internal struct zy { }
}

namespace Protocol
{
    internal struct AgentDocument { }
    /// <summary>
    /// A 104-byte record that starts with a FiscalRegisterTaxItem and adds a byte at 72, a double
    /// at 80, a byte at 88 and a double at 96.
    /// </summary>
    internal struct CashRegisterVatData { }
    /// <summary>
    /// A 504-byte record. gbf swaps two of them word by word, and the tests place string records
    /// between offsets 8 and 472, the sort key at 56 and a string vector at 460.
    /// </summary>
    internal struct ChequeSale { }
    internal struct Contractor { }
    internal struct Ffd12ChequeSaleData { }
    /// <summary>
    /// A 56-byte record: an int at 0, strings at 4 and 28, and an int at 52.
    /// </summary>
    internal struct FiscalRegisterPaymentTypeInfo { }
    /// <summary>
    /// A 72-byte record: an int at 0, strings at 8 and 40, a double at 32, and bytes at 64 and 65.
    /// </summary>
    internal struct FiscalRegisterTaxItem { }
    internal struct ParameterExecute { }
    /// <summary>
    /// A 100-byte record: an int at 0 and strings at 4, 28, 52 and 76.
    /// </summary>
    internal struct RequiredParameter { }
    /// <summary>
    /// A 64-byte record: an int at 0, strings at 4 and 28, and a vector of RequiredParameter
    /// records whose three words sit at 52, 56 and 60.
    /// </summary>
    internal struct SupportedCommand { }
    internal struct UkraineChequeSaleData { }
}

namespace Wrappers
{
    internal struct CComInitApartment { }

    internal struct nq
    {
        internal struct nr { }
    }
}

namespace Xml
{
    internal struct CXmlNodeList { }
}

namespace o
{
    internal struct __l43
    {
        internal struct yj { }
    }
}

namespace l
{
    internal struct __l2
    {
        internal struct yk { }
    }
}

/// <summary>
/// Its first word points to a shared Data_t record.
/// </summary>
internal struct _bstr_t
{
    /// <summary>
    /// A 12-byte shared text: the BSTR at 0, a block freed along with it at 4, and a reference
    /// count at 8 that starts at 1.
    /// </summary>
    internal struct Data_t { }
}

/// <summary>
/// The tests write the type word at 0, with 8 for a BSTR, and the BSTR pointer at 8.
/// </summary>
internal struct _variant_t { }

internal struct tagVARIANT { }

/// <summary>
/// In the tests, its first word is a GCHandle to a Mutex.
/// </summary>
internal struct ManagedLock { }

/// <summary>
/// The tests use a running flag byte at 200 and object handles at 220 and 224.
/// </summary>
internal struct CSparkDriver { }

/// <summary>
/// Seven string records at offsets 0 to 144, 24 bytes apart, which DestroySettings frees from the
/// last to the first.
/// </summary>
internal struct SparkDriverSettings { }

internal struct acg { }

internal struct zi { }

internal struct zj { }
