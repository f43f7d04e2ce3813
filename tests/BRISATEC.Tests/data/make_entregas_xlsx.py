#!/usr/bin/env python3
"""Writes entregas.xlsx beside this script: the e-commerce receiving sheet that
Frm_ImportacaoArquivo imports through CL_Entrega.importaEcommerce (ExcelDataReader).
Sheet 1 "RESUMO" is a cover sheet; sheet 2 "ENTREGAS" holds the column headings the import
reads (one written with accents, as the import matches them without accents or case), two
deliveries, and one row without an AWB that the import skips. Standard library only."""
import os, zipfile
from xml.sax.saxutils import escape

HEAD = ["AWB", "REMETENTE", "DATA", "VOLUMES", "PESO", "PRAZO", "ROTA", "VALOR", "DESTINATÁRIO",
        "CPF/CNPJ", "ENDERECO", "COMPLEMENTO", "BAIRRO", "CIDADE", "UF", "CEP", "DDD", "FONE1", "FONE2"]
# DATA is an Excel date serial (45366 = 15/03/2024) shown with the built-in date format.
ROWS = [
    ["XL1000000001", "LOJA VIRTUAL", ("d", 45366), 2, 3.5, 3, "R1", 18.9, "MARIA DA SILVA", "123.456.789-09",
     "RUA DAS FLORES, 120", "AP 2", "CENTRO", "SAO PAULO", "SP", "01001-000", "11", "33334444", "999998888"],
    ["XL1000000002", "LOJA VIRTUAL", ("d", 45366), 1, 0.8, 2, "R2", 9.5, "JOSE SOUZA", "",
     "AV BRASIL", "", "JARDIM", "CAMPINAS", "SP", "13010-000", "19", "32325555", ""],
    ["", "SEM AWB", ("d", 45366), 1, 1, 1, "R1", 1, "NINGUEM", "", "", "", "", "", "", "", "", "", ""],
]
COVER = [["IMPORTACAO DE ENTREGAS"], ["VER ABA ENTREGAS"]]

strings = []
def sidx(s):
    if s not in strings:
        strings.append(s)
    return strings.index(s)

def col(i):
    return chr(ord("A") + i)

def sheet(rows):
    out = []
    for r, row in enumerate(rows, 1):
        cells = []
        for c, v in enumerate(row):
            ref = "%s%d" % (col(c), r)
            if isinstance(v, tuple):
                cells.append('<c r="%s" s="1"><v>%d</v></c>' % (ref, v[1]))
            elif isinstance(v, (int, float)):
                cells.append('<c r="%s"><v>%s</v></c>' % (ref, v))
            elif v != "":
                cells.append('<c r="%s" t="s"><v>%d</v></c>' % (ref, sidx(v)))
        out.append('<row r="%d">%s</row>' % (r, "".join(cells)))
    return ('<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n'
            '<worksheet xmlns="http://schemas.openxmlformats.org/spreadsheetml/2006/main"><sheetData>%s</sheetData></worksheet>' % "".join(out))

NS = 'xmlns="http://schemas.openxmlformats.org/spreadsheetml/2006/main"'
RNS = 'xmlns:r="http://schemas.openxmlformats.org/officeDocument/2006/relationships"'
PKG = 'xmlns="http://schemas.openxmlformats.org/package/2006/relationships"'
OD = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/"
sheets = [("RESUMO", sheet(COVER)), ("ENTREGAS", sheet([HEAD] + ROWS))]
files = {
    "[Content_Types].xml": '<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n'
        '<Types xmlns="http://schemas.openxmlformats.org/package/2006/content-types">'
        '<Default Extension="rels" ContentType="application/vnd.openxmlformats-package.relationships+xml"/>'
        '<Default Extension="xml" ContentType="application/xml"/>'
        '<Override PartName="/xl/workbook.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml"/>'
        + "".join('<Override PartName="/xl/worksheets/sheet%d.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"/>' % i
                  for i in range(1, len(sheets) + 1))
        + '<Override PartName="/xl/styles.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml"/>'
        '<Override PartName="/xl/sharedStrings.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.sharedStrings+xml"/></Types>',
    "_rels/.rels": '<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n<Relationships %s>'
        '<Relationship Id="rId1" Type="%sofficeDocument" Target="xl/workbook.xml"/></Relationships>' % (PKG, OD),
    "xl/workbook.xml": '<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n<workbook %s %s><sheets>%s</sheets></workbook>'
        % (NS, RNS, "".join('<sheet name="%s" sheetId="%d" r:id="rId%d"/>' % (n, i, i) for i, (n, _) in enumerate(sheets, 1))),
    "xl/_rels/workbook.xml.rels": '<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n<Relationships %s>%s'
        '<Relationship Id="rId90" Type="%sstyles" Target="styles.xml"/>'
        '<Relationship Id="rId91" Type="%ssharedStrings" Target="sharedStrings.xml"/></Relationships>'
        % (PKG, "".join('<Relationship Id="rId%d" Type="%sworksheet" Target="worksheets/sheet%d.xml"/>' % (i, OD, i)
                        for i in range(1, len(sheets) + 1)), OD, OD),
    "xl/styles.xml": '<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n<styleSheet %s>'
        '<fonts count="1"><font><sz val="11"/><name val="Calibri"/></font></fonts>'
        '<fills count="1"><fill><patternFill patternType="none"/></fill></fills>'
        '<borders count="1"><border/></borders>'
        '<cellStyleXfs count="1"><xf numFmtId="0" fontId="0" fillId="0" borderId="0"/></cellStyleXfs>'
        '<cellXfs count="2"><xf numFmtId="0" fontId="0" fillId="0" borderId="0" xfId="0"/>'
        '<xf numFmtId="14" fontId="0" fillId="0" borderId="0" xfId="0" applyNumberFormat="1"/></cellXfs></styleSheet>' % NS,
}
for i, (_, xml) in enumerate(sheets, 1):
    files["xl/worksheets/sheet%d.xml" % i] = xml
files["xl/sharedStrings.xml"] = ('<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n<sst %s count="%d" uniqueCount="%d">%s</sst>'
    % (NS, len(strings), len(strings), "".join("<si><t>%s</t></si>" % escape(s) for s in strings)))

dest = os.path.join(os.path.dirname(os.path.abspath(__file__)), "entregas.xlsx")
with zipfile.ZipFile(dest, "w", zipfile.ZIP_DEFLATED) as z:
    for name in ["[Content_Types].xml", "_rels/.rels", "xl/workbook.xml", "xl/_rels/workbook.xml.rels", "xl/styles.xml",
                 "xl/worksheets/sheet1.xml", "xl/worksheets/sheet2.xml", "xl/sharedStrings.xml"]:
        z.writestr(zipfile.ZipInfo(name, (2024, 3, 15, 0, 0, 0)), files[name])
print("wrote", dest)
