/*
 * The kinds of input file the program tells apart, plus None.
 */
namespace Fiskal {
    enum InputFileType
    {
        Racun,
        PoslovniProstor,
        Echo,
        Provjera,
        None
    }
}
