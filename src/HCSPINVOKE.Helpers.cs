/*
 * The second part of HCSPINVOKE: the types of its two protected static fields. Nothing calls a
 * member of either, so both stay empty.
 */
public partial class HCSPINVOKE {

  protected class SWIGExceptionHelper {
  }

  protected class SWIGStringHelper {
  }
}
