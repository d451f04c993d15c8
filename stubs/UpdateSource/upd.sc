<?xml version="1.0" encoding="utf-8"?>
<!-- Stands in for the update server's index (upd.sc) at the update source: serve this folder with
     python3 -m http.server 8765 -b 127.0.0.1 -d stubs/UpdateSource
     It offers whatsnew.txt (newer than 2026-01-01), then starts the OutUpdater, which restarts renritia.dmWindows.exe. -->
<Scenario xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">
  <OperationList>
    <OperationFactory xsi:type="CheckForUpdateFileOperation">
      <OperationType>CheckForUpdateFile</OperationType>
      <fsItem xsi:type="mFile">
        <FileName>whatsnew.txt</FileName>
        <SourceDirectory />
      </fsItem>
      <OnlyAddToOut>false</OnlyAddToOut>
      <IsUpdateIfNull>true</IsUpdateIfNull>
      <RemotefsItem xsi:type="mRemoteFile">
        <FileName>whatsnew.txt</FileName>
        <CreationDate>2026-01-01T00:00:00</CreationDate>
        <DownloadURL>http://127.0.0.1:8765/</DownloadURL>
      </RemotefsItem>
      <Scenario>
        <OperationList>
          <OperationFactory xsi:type="DownloadFileOperation">
            <OperationType>DownloadFile</OperationType>
            <fsItem xsi:type="mRemoteFile">
              <FileName>whatsnew.txt</FileName>
              <CreationDate>9999-12-31T23:59:59.9999999</CreationDate>
              <DownloadURL>http://127.0.0.1:8765/</DownloadURL>
            </fsItem>
            <OnlyAddToOut>false</OnlyAddToOut>
            <DestDirectory>update</DestDirectory>
          </OperationFactory>
          <OperationFactory xsi:type="MoveFileOperation">
            <OperationType>MoveFile</OperationType>
            <fsItem xsi:type="mFile">
              <FileName>whatsnew.txt</FileName>
              <SourceDirectory>update</SourceDirectory>
            </fsItem>
            <OnlyAddToOut>false</OnlyAddToOut>
            <DestDirectory />
          </OperationFactory>
        </OperationList>
      </Scenario>
    </OperationFactory>
    <OperationFactory xsi:type="LaunchFileOperation">
      <OperationType>OutUpdater</OperationType>
      <fsItem xsi:type="mFile">
        <FileName>renritia.Updating.OutUpdater.exe</FileName>
        <SourceDirectory />
      </fsItem>
      <OnlyAddToOut>true</OnlyAddToOut>
    </OperationFactory>
    <OperationFactory xsi:type="LaunchFileOperation">
      <OperationType>Uninstall</OperationType>
      <fsItem xsi:type="mFile">
        <FileName>renritia.dmWindows.exe</FileName>
        <SourceDirectory />
      </fsItem>
      <OnlyAddToOut>true</OnlyAddToOut>
    </OperationFactory>
  </OperationList>
</Scenario>