<?xml version="1.0" encoding="UTF-8"?>
<!-- One fo:page-sequence for each section; the heading starts with the title parameter. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:param name="title" select="'Report'"/>
  <xsl:template match="/report">
    <fo:root>
      <fo:layout-master-set>
        <fo:simple-page-master master-name="A4" page-width="210mm" page-height="297mm">
          <fo:region-body margin="20mm"/>
        </fo:simple-page-master>
      </fo:layout-master-set>
      <xsl:for-each select="section">
        <fo:page-sequence master-reference="A4">
          <fo:flow flow-name="xsl-region-body">
            <fo:block font-weight="bold"><xsl:value-of select="$title"/>: <xsl:value-of select="@title"/></fo:block>
            <xsl:for-each select="item">
              <fo:block><xsl:value-of select="."/></fo:block>
            </xsl:for-each>
          </fo:flow>
        </fo:page-sequence>
      </xsl:for-each>
    </fo:root>
  </xsl:template>
</xsl:stylesheet>
