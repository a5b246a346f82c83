/*
 * Outcome codes for field validation; Valid is the only success value and, as member zero, the
 * default.
 */
namespace DalvoVo
{
    public enum TfsFieldStatus
    {
        Valid,
        InvalidEmpty,
        InvalidNotEmpty,
        InvalidFormat,
        InvalidListValue,
        InvalidOldValue,
        InvalidNotOldValue,
        InvalidEmptyOrOldValue,
        InvalidNotEmptyOrOldValue,
        InvalidValueInOtherField,
        InvalidValueNotInOtherField,
        InvalidUnknown,
        InvalidDate,
        InvalidTooLong,
        InvalidType,
        InvalidComputedField,
        InvalidPath,
        /// <summary>
        /// The trailing comma is legal C# and adds no member.
        /// </summary>
        InvalidCharacters,
    }
}
