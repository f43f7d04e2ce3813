/*
 * Two helpers of the version-update form that share no logic with each other. DesmontaConexao
 * decrypts an encoded connection string, splits the result on asterisks and keeps only the third
 * field in the USER field. Anything that reads USER must therefore run after DesmontaConexao, and
 * a later call overwrites the earlier value. racas touches no state and returns the same constant
 * text on every call: a run of SQL INSERT statements that fill the racas table with dog and cat
 * breed names. Each statement sets the name in r_nome and the species, 'CANINO' or 'FELINO', in
 * r_tipo.
 */
namespace BRISATEC.SERVICOS
{
    /// <summary>
    /// Formulário para atualização de versão do sistema
    /// </summary>
    public partial class Frm_AtualizaVersao : System.Windows.Forms.Form
    {
        /// <summary>Database user of the connection, filled by DesmontaConexao.</summary>
        string USER;

        /// <summary>
        /// Desmonta e descriptografa string de conexão
        /// </summary>
        /// <param name="con">String criptografada contendo dados de conexão</param>
        void DesmontaConexao(string con)
        {
            // CLASSE.MD5Crypt.Descriptografar turns the encoded parameter back into plain text
            // before anything else happens, because the split below only makes sense on the
            // decrypted value. Assigning to con changes only the local parameter, since C# passes
            // string references by value, so the caller's variable still holds the encoded text.
            // Any failure inside Descriptografar reaches the caller of DesmontaConexao unchanged,
            // because this method has no try/catch and never assigns USER in that case.
            con = CLASSE.MD5Crypt.Descriptografar(con);
            // Splitting on '*' keeps empty segments, so field positions stay fixed even when a
            // field is blank. For example, "a*b*c*d" gives { "a", "b", "c", "d" }, and "a**c"
            // gives { "a", "", "c" }. Only index 2 is read, so every other field is discarded
            // here. If the decrypted text has fewer than two asterisks, the array has fewer than
            // three entries and reading d[2] on the next line throws IndexOutOfRangeException.
            // USER then keeps whatever value it had before the call.
            var d = con.Split('*');
            // d[2] is already a string, so ToString returns the same text. USER takes the third
            // field exactly as decoded, with no trimming or validation, so surrounding spaces or
            // an empty segment are stored as they are. In the example "x*y*z", USER becomes "z".
            // With "x*y*", USER becomes the empty string.
            USER = d[2].ToString();
        }

        /// <summary>
        /// Retorna raças em comandos SQL
        /// </summary>
        /// <returns>String com comandos SQL das raças</returns>
        string racas()
        {
            // The C# compiler folds these constant pieces into one literal, and the line breaks
            // fall at arbitrary points, even inside words and keywords. For example, "VALUES('B"
            // followed by "ULL TERRIER'" joins to 'BULL TERRIER', so edits must keep the joined
            // text intact. Every statement ends with ';', including the last one, and a split on
            // ';' therefore leaves an empty final entry. Names are literal text containing accents
            // such as Ã, É and Ê, and no apostrophes. Adding a name with a quote would require
            // doubling it. The SQL itself has no existence check, so each execution tries to
            // insert every row again.
            return "INSERT INTO racas(r_nome, r_tipo) VALUES ('AFEGÃO" +
            " HOUND', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES" +
            "('AFFENPINSCHER', 'CANINO');INSERT INTO racas(r_nome, r_tipo)" +
            " VALUES('AIREDALE TERRIER', 'CANINO');INSERT INTO racas(r_nome, " +
            "r_tipo) VALUES('AKITA', 'CANINO');INSERT INTO racas(r_nome, r_tipo)" +
            " VALUES('AMERICAN STAFFORDSHIRE TERRIER', 'CANINO');INSERT INTO racas" +
            "(r_nome, r_tipo) VALUES('BASENJI', 'CANINO');INSERT INTO racas(r_nome, " +
            "r_tipo) VALUES('BASSET HOUND', 'CANINO');INSERT INTO racas(r_nome, r_tipo) " +
            "VALUES('BEAGLE', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BEAGLE" +
            " HARRIER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BEARDED COLLIE'," +
            " 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BEDLINGTON TERRIER', 'CANINO'" +
            ");INSERT INTO racas(r_nome, r_tipo) VALUES('BICHON FRISÉ', 'CANINO');INSERT INTO racas" +
            "(r_nome, r_tipo) VALUES('BLOODHOUND', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES" +
            "('BOBTAIL', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BOIADEIRO AUSTRALIANO', " +
            "'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BOIADEIRO BERNÊS', 'CANINO');INSERT" +
            " INTO racas(r_nome, r_tipo) VALUES('BORDER COLLIE', 'CANINO');INSERT INTO racas(r_nome, r_tipo)" +
            " VALUES('BORDER TERRIER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BORZOI', 'CANINO')" +
            ";INSERT INTO racas(r_nome, r_tipo) VALUES('BOSTON TERRIER', 'CANINO');INSERT INTO racas(r_nome, r_tipo)" +
            " VALUES('BOXER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BULDOGUE FRANCÊS', 'CANINO');INSERT" +
            " INTO racas(r_nome, r_tipo) VALUES('BULDOGUE INGLÊS', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('B" +
            "ULL TERRIER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BULMASTIFE', 'CANINO');INSERT INTO rac" +
            "as(r_nome, r_tipo) VALUES('CAIRN TERRIER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('CANE CORSO'," +
            " 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('CÃO DE ÁGUA PORTUGUÊS', 'CANINO');INSERT INTO racas(r" +
            "_nome, r_tipo) VALUES('CÃO DE CRISTA CHINÊS', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('CAVALIER" +
            " KING CHARLES SPANIEL', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('CHESAPEAKE BAY RETRIEVER', 'CAN" +
            "INO');INSERT INTO racas(r_nome, r_tipo) VALUES('CHIHUAHUA', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VAL" +
            "UES('CHOW CHOW', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('COCKER SPANIEL AMERICANO', 'CANINO');I" +
            "NSERT INTO racas(r_nome, r_tipo) VALUES('COCKER SPANIEL INGLÊS', 'CANINO');INSERT INTO racas(r_nome, r_tipo)" +
            " VALUES('COLLIE', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('COTON DE TULÉAR', 'CANINO');INSERT IN" +
            "TO racas(r_nome, r_tipo) VALUES('DACHSHUND', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('DÁLMATA', '" +
            "CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('DANDIE DINMONT TERRIER', 'CANINO');INSERT INTO racas(r_n" +
            "ome, r_tipo) VALUES('DOBERMANN', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('DOGO ARGENTINO', 'CANINO" +
            "');INSERT INTO racas(r_nome, r_tipo) VALUES('DOGUE ALEMÃO', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VAL" +
            "UES('FILA BRASILEIRO', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('FOX TERRIER (PELO DURO E PELO LIS" +
            "O)', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('FOXHOUND INGLÊS', 'CANINO');INSERT INTO racas(r_no" +
            "me, r_tipo) VALUES('GALGO ESCOCÊS', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('GALGO IRLANDÊS', 'CANI" +
            "NO');INSERT INTO racas(r_nome, r_tipo) VALUES('GOLDEN RETRIEVER', 'CANINO');INSERT INTO racas(r_nome, r_tipo)" +
            " VALUES('GRANDE BOIADEIRO SUIÇO', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('GREYHOUND', 'CANINO');IN" +
            "SERT INTO racas(r_nome, r_tipo) VALUES('GRIFO DA BÉLGICA', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('" +
            "HUSKY SIBERIANO', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('JACK RUSSELL TERRIER', 'CANINO');INSERT IN" +
            "TO racas(r_nome, r_tipo) VALUES('KING CHARLES', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('KOMONDOR', 'CAN" +
            "INO');INSERT INTO racas(r_nome, r_tipo) VALUES('LABRADOODLE', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('LABRADO" +
            "R RETRIEVER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('LAKELAND TERRIER', 'CANINO');INSERT INTO racas(r_nome, r" +
            "_tipo) VALUES('LEONBERGER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('LHASA APSO', 'CANINO');INSERT INTO racas(r_nome," +
            " r_tipo) VALUES('LULU DA POMERÂNIA', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('MALAMUTE DO ALASCA', 'CANINO');INSERT I" +
            "NTO racas(r_nome, r_tipo) VALUES('MALTÊS', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('MASTIFE', 'CANINO');INSERT INTO r" +
            "acas(r_nome, r_tipo) VALUES('MASTIM NAPOLITANO', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('MASTIM TIBETANO', 'CANINO'" +
            ");INSERT INTO racas(r_nome, r_tipo) VALUES('NORFOLK TERRIER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('NORWICH TERRIE" +
            "R', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('PAPILLON', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('PASTOR A" +
            "LEMÃO', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('PASTOR AUSTRALIANO', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VA" +
            "LUES('PINSCHER MINIATURA', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('POODLE', 'CANINO');INSERT INTO racas(r_nome, r_" +
            "tipo) VALUES('PUG', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('ROTTWEILER', 'CANINO');INSERT INTO racas(r_nome, r_tipo" +
            ") VALUES('SEM RAÇA DEFINIDA (SRD)', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SHIHTZU', 'CANINO');INSERT INTO racas(r_n" +
            "ome, r_tipo) VALUES('SILKY TERRIER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SKYE TERRIER', 'CANINO');INSERT INTO ra" +
            "cas(r_nome, r_tipo) VALUES('STAFFORDSHIRE BULL TERRIER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('TERRA NOVA', 'CANIN" +
            "O');INSERT INTO racas(r_nome, r_tipo) VALUES('TERRIER ESCOCÊS', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('TOSA', 'CANIN" +
            "O');INSERT INTO racas(r_nome, r_tipo) VALUES('WEIMARANER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('WELSH CORGI (CARD" +
            "IGAN)', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('WELSH CORGI (PEMBROKE)', 'CANINO');INSERT INTO racas(r_nome, r_tipo" +
            ") VALUES('WEST HIGHLAND WHITE TERRIER', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('WHIPPET', 'CANINO');INSERT INTO rac" +
            "as(r_nome, r_tipo) VALUES('XOLOITZCUINTLI', 'CANINO');INSERT INTO racas(r_nome, r_tipo) VALUES('YORKSHIRE TERRIER', 'CANINO');INS" +
            "ERT INTO racas(r_nome, r_tipo) VALUES('MAINE COON', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('KHAO MANEE', 'FELINO');INSER" +
            "T INTO racas(r_nome, r_tipo) VALUES('BOBTAIL AMERICANO', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SINGAPURA', 'FELINO');I" +
            "NSERT INTO racas(r_nome, r_tipo) VALUES('CYMRIC', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SKOOKUM', 'FELINO');INSERT INTO r" +
            "acas(r_nome, r_tipo) VALUES('TOYGER', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('AMERICAN WIREHAIR', 'FELINO');INSERT INTO rac" +
            "as(r_nome, r_tipo) VALUES('BURMILLA', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('PIXIE-BOB', 'FELINO');INSERT INTO racas(r_nome" +
            ", r_tipo) VALUES('AMERICAN CURL', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('LAPER', 'FELINO');INSERT INTO racas(r_nome, r_tipo) V" +
            "ALUES('TONQUINÊS', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('JAVANÊS', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SOMALI'" +
            ", 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('CHAUSIE', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BIRMANÊS', 'FELINO');INSERT" +
            " INTO racas(r_nome, r_tipo) VALUES('SAGRADO DA BIRMÂNI', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SOKOKE', 'FELINO');INSERT INTO raca" +
            "s(r_nome, r_tipo) VALUES('DEVON REX', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('KORAT', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('" +
            "SAVANNAH', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('ORIENTAL SHORTHAIR', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('CHARTREUX', 'FELI" +
            "NO');INSERT INTO racas(r_nome, r_tipo) VALUES('SELKIRK REX', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('NEBELUNG', 'FELINO');INSERT INTO racas(r_nom" +
            "e, r_tipo) VALUES('CORNISH REX', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('OCICAT', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('PETERBALD', 'FE" +
            "LINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SELVAGEM', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('EXÓTICO DE PELO CURTO', 'FELINO');INSERT INTO raca" +
            "s(r_nome, r_tipo) VALUES('AZUL RUSSO', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SCOTTISH FOLD', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SNOW" +
            "SHOE', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('MANX', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('ANGORÁ TURCO', 'FELINO');INSERT INTO racas(r_n" +
            "ome, r_tipo) VALUES('BOMBAIM', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('NORUEGUÊS DA FLORESTA', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SIBER" +
            "IANO', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('BENGAL', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('SIAMÊS', 'FELINO');INSERT INTO racas(r_nom" +
            "e, r_tipo) VALUES('ASHERA', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('LYKOI OU LOBO', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('MUNCHKIN', 'FELINO" +
            "');INSERT INTO racas(r_nome, r_tipo) VALUES('SPHYNX', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('MAU EGÍPCIO', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VA" +
            "LUES('HIMALAIO', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('HAVANA', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('EUROPEU', 'FELINO');INSERT INTO ra" +
            "cas(r_nome, r_tipo) VALUES('BALINÊS', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('MIST AUSTRALIANO', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('ABIS" +
            "SÍNIO', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('PERSA', 'FELINO');INSERT INTO racas(r_nome, r_tipo) VALUES('RAGDOLL', 'FELINO');INSERT INTO racas(r_nome" +
            ", r_tipo) VALUES('BRITISH SHORTHAIR', 'FELINO');";
        }
    }
}
