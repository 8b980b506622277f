/*
 * Declares the one transmission call that callers use: the input arguments carry language, login,
 * endpoint, key and file path, and the ref arguments receive the return code, reference and up to
 * three messages.
 */
using System;

namespace T5LibSW1072
{
	/// <summary>Interface InterfaceTransfer</summary>
	public interface InterfaceTransfer
	{
        void TransmissionT5(Byte t5LangueFr, String t5UserName, String t5Password, String t5URL, String t5CleTrans, String t5FilePath,
                            ref String t5CodeRetour, ref String t5NoReference, ref String t5DateReference,
                            ref Int32 t5ErreurId1, ref Byte t5ErreurType1, ref String t5ErreurDesc1,
                                                   ref Int32 t5ErreurId2, ref Byte t5ErreurType2, ref String t5ErreurDesc2,
                                                   ref Int32 t5ErreurId3, ref Byte t5ErreurType3, ref String t5ErreurDesc3);
    }
}
